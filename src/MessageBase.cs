/*
 * Wraps one boolean, fixed at construction, as an ICipherParameters value exposed read-only
 * through Flag.
 */
namespace RadioControl
{
    internal class MessageBase : ICipherParameters
    {
        private readonly bool flag;

        internal MessageBase(bool flag)
        {
            this.flag = flag;
        }

        internal bool Flag
        {
            get
            {
                return this.flag;
            }
        }
    }
}
