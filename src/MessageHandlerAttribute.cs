/*
 * Attribute that tags a method with one Opcodes value. A method can carry only one, overrides do
 * not inherit it, and only subclasses can change the opcode after construction.
 */
using System;
using Lidgren.Network;


namespace Shared
{
    /// <summary>
    /// 消息接受回调函数指定属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class MessageHandlerAttribute : Attribute
    {
        public Opcodes Opcode
        {
            get;
            protected set;
        }

        public MessageHandlerAttribute(Opcodes opcode)
        {
            Opcode = opcode;
        }
    }

}
