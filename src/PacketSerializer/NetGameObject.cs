/*
 * Base class for every networked game object: it writes and reads the Guid and Entry that all
 * subclasses emit first, and it creates subclass instances from a NetObjectTypes value.
 * CreateInstance uses the delegate registered through InitCreateInstanceAction when one is set.
 * Otherwise it lazily builds a map of every NetGameObject subclass in this assembly and
 * instantiates the class whose name equals the enum value's name. UpdateGameObjectPkt relies on
 * this: it writes a type byte before the object, so the receiver can pick the right class to read
 * into.
 */
using System;
using System.Collections.Generic;
using Lidgren.Network;
using System.Reflection;
namespace Shared.PacketSerializer
{
    public class NetGameObject
    {
        /// <summary>
        /// Init fills this map, keyed by simple class name. The lookup in CreateInstance succeeds
        /// only when a NetObjectTypes member is spelled exactly like its class.
        /// </summary>
        public static Dictionary<string, Type> netContainerChildTypeDic;
        public ulong   Guid;
        public int Entry;

        public virtual void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(Entry);
        }
        public virtual void Unserialize(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            Entry = msg.ReadInt32();
        }

        /// <summary>
        /// Collects every type in the assembly that derives, directly or indirectly, from
        /// NetGameObject. Dictionary.Add throws on a duplicate key, so two subclasses with the same
        /// simple name in different namespaces make Init throw. Calling Init again replaces the
        /// whole map.
        /// </summary>
        public static void Init()
        {
            netContainerChildTypeDic = new Dictionary<string, Type>();
            Assembly assembly = Assembly.GetAssembly(typeof(NetGameObject));
            foreach (Type t in assembly.GetTypes())
            {
                if (t.IsSubclassOf(typeof(NetGameObject)))
                {
                    netContainerChildTypeDic.Add(t.Name, t);
                }
            }
        }
        static void CheckInit()
        {
            if (netContainerChildTypeDic == null)
                Init();
        }


        public delegate NetGameObject CreateInstanceDelegate(NetObjectTypes netType);
        static CreateInstanceDelegate m_CreateInstanceAction;
        /// <summary>
        /// Once set, this delegate replaces the reflection path entirely, including that path's
        /// exception for unknown types.
        /// </summary>
        public static void InitCreateInstanceAction(CreateInstanceDelegate action)
        {
            m_CreateInstanceAction = action;
        }

        public static NetGameObject CreateInstance(NetObjectTypes netType)
        {
            if (m_CreateInstanceAction == null)
            {
                string childTypeName = netType.ToString();
                CheckInit();
                Type childType;
                if (!netContainerChildTypeDic.TryGetValue(childTypeName, out childType))
                {
                    string message = string.Format("NetGameObject create instance failed {0}", childTypeName);
                    throw new Exception(message);
                }

                // For example, an enum member named NetPet maps to the NetPet class. Activator
                // needs a public parameterless constructor on that class.
                return Activator.CreateInstance(childType) as NetGameObject;
            }
            else
            {
                return m_CreateInstanceAction(netType);
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_GAME_OBJECT)]
    public sealed class UpdateGameObjectPkt : PacketSerializer
    {
        public NetGameObject Go;
        public byte  EnableCache;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(EnableCache);
            // The type byte is computed from Go.Guid rather than from Go's runtime class. The Guid
            // must therefore match Go's class, or the receiver builds another subclass and
            // misreads the bytes that follow.
            msg.Write((byte)GlobalDefine.GetNetObjectType(Go.Guid));//收发buff时需要类型区分
            Go.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            EnableCache = msg.ReadByte();
            // Reading the type byte before the object lets CreateInstance pick the subclass whose
            // Unserialize matches the bytes that follow.
            NetObjectTypes netType = (NetObjectTypes)msg.ReadByte();
            Go = NetGameObject.CreateInstance(netType);
            Go.Unserialize(msg);
        }
    }
}
