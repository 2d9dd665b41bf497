using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// Sent by client for a session to log in.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_AUTH_LOGON_CHALLENGE)]
    public sealed class AuthLogonChallengePkt : PacketSerializer
    {
        /// <summary>
        /// Using the client to server crendential like "USERNAME:PASSWORD".
        /// </summary>
        public string Identity
        {
            // Identity is sent through the private field behind it, because the default serializer
            // writes the packet's fields rather than its properties.
            get { return this.I; }
            set { this.I = value; }
        }
        /// <summary>
        /// The client ephemeral value.
        /// </summary>
        public byte[] ClientEphemeral
        {
            // The byte array is held as a hex string so the field-based serializer can send it.
            // Each byte becomes two characters, so a 32-byte ephemeral goes out as a 64-character
            // string. The getter parses a new array on every read.
            get { return NetUtility.ToByteArray(this.A); }
            set { this.A = NetUtility.ToHexString(value); }
        }
        /// <summary>
        /// The game's platform which the client used.
        /// </summary>
        public enum Platforms : byte
        {
            /// <summary>
            /// The unknown platform. Will never happen.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// The Microsoft Windows.
            /// </summary>
            Windows = 1,
            /// <summary>
            /// The Mac OS X.
            /// </summary>
            MacOS = 2,
            /// <summary>
            /// The Linux.
            /// </summary>
            Linux = 3,
            /// <summary>
            /// The webplayer. Could be wrong.
            /// </summary>
            Webplayer = 4,
            /// <summary>
            /// The IOS. (iPhone and iPod)
            /// </summary>
            IOS = 5,
            /// <summary>
            /// The android.
            /// </summary>
            Android = 6
        }
        
        /// <summary>
        /// These two strings make up the whole packet body. Adding, removing or retyping a field
        /// changes the layout that both ends must agree on.
        /// </summary>
        private string I;
        private string A;
    }

    /// <summary>
    /// Sent by server to client for the login challenge response.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_AUTH_LOGON_CHALLENGE_RESPONSE)]
    public sealed class AuthLogonChallengeResponsePkt : PacketSerializer
    {
        /// <summary>
        /// Show the result for this login challenge.
        /// </summary>
        public ChallengeResults Result
        {
            // The result travels as one byte. A received byte with no named member still casts
            // without error, so compare against Success rather than assuming a defined value.
            get { return (ChallengeResults)result; }
            set { result = (byte)value; }
        }
        /// <summary>
        /// The server salt.
        /// </summary>
        public byte[] Salt
        {
            // The salt is sent as a hex string, two characters per byte, the same way as the
            // ephemeral below.
            get { return NetUtility.ToByteArray(s); }
            set { s = NetUtility.ToHexString(value); }
        }
        /// <summary>
        /// The server ephemeral.
        /// </summary>
        public byte[] ServerEphemral
        {
            get { return NetUtility.ToByteArray(B); }
            set { B = NetUtility.ToHexString(value); }
        }
        /// <summary>
        /// Show the results for login challenge.
        /// </summary>
        public enum ChallengeResults : byte
        {
            /// <summary>
            /// The client failed to login.
            /// </summary>
            Failed,
            /// <summary>
            /// The client pass the login challenge.
            /// </summary>
            Success = 1
        }

        /// <summary>
        /// The result byte defaults to 0, which is Failed, so a response built without setting
        /// Result reports failure.
        /// </summary>
        private byte result;
        private string s;
        private string B;
    }

    /// <summary>
    /// Sent by client for the login proof.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_AUTH_PROOF)]
    public sealed class AuthLogonProofPkt : PacketSerializer
    {
        /// <summary>
        /// The login proof from the client.
        /// </summary>
        public string SessionKeyHashValue
        {
            // The proof is carried as the string it was given. Unlike the byte-array properties of
            // the challenge packets, no hex conversion happens here.
            get { return hashValue; }
            set { hashValue = value; }
        }

        private string hashValue;


    }

    /// <summary>
    /// Sent by server for the result status for the login proof.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_AUTH_PROOF_RESPONSE)]
    public class AuthLogonProofResponsePkt : PacketSerializer
    {
        /// <summary>
        /// Show the result for this login proof.
        /// </summary>
        public ProofResults Result
        {
            // This uses the same one-byte encoding as the challenge result. This class is not
            // sealed, and the opcode attribute is not inherited, so a subclass needs its own
            // attribute or it ends up with opcode 0.
            get { return (ProofResults)result; }
            set { result = (byte)value; }
        }
        /// <summary>
        /// Show the results for login proof.
        /// </summary>
        public enum ProofResults:byte
        {
            /// <summary>
            /// The client failed to login.
            /// </summary>
            Failed,
            /// <summary>
            /// The client pass the login proof.
            /// </summary>
            Success = 1
        }

        private byte result;
    }
}
