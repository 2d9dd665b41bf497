/*
 * Plain data object carrying two 64-bit object ids and a container category byte, all zero by
 * default.
 */
using System;
using Lidgren.Network;

namespace Shared
{
    public class ExhibitbedGameObjectInfo
    {
        public UInt64 LookGuid = 0;     //查看对象（此数据一个客户端赋值，另一个客户端获取并使用）
        public UInt64 OwnerGuid = 0;    //拥有者对象（此数据一个客户端赋值，另一个客户端获取并使用）
        public byte ContainerGenre = 0;//容器类别


    }
}
