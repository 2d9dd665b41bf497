/*
 * Byte-sized arena outcome in which zero means Failed and one means Success.
 */
namespace Shared

{



    public enum ArenaResuleTypes : byte

    {

        Failed = 0,

        Success,

    }

}
