/*
 * A plain holder that pairs a current amount with its cap; it has no serialization code.
 */
namespace Shared.PacketSerializer 
{
    public class Money
    {
        public int Value;
        public int MaxValue;

        public Money(int value, int maxValue)
        {
            this.Value = value;
            this.MaxValue = maxValue;
        }
    }
 }
