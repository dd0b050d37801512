using System;

namespace OrderMonkey
{
    /// <summary>
    /// An error of the program whose message is shown to the user as it is
    /// </summary>
    public class OrderMonkeyException : Exception
    {
        public OrderMonkeyException(string message) : base(message)
        {
        }
    }
}
