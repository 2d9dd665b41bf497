/*
 * Byte-sized scene-exit modes: None is zero, Normal is one and Battle is two.
 */
namespace Shared
{
    public enum ExitSceneTypes : byte
    {
        None = 0,
        Normal,
        Battle,
    }
}
