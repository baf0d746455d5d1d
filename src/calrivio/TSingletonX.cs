namespace calrivio
{
    /// <summary>
    /// The one instance of a class that other threads reach too (the network's socket threads):
    /// created on first use under a lock.
    /// </summary>
    public class TSingletonX<T> where T : class, new()
    {
        private static readonly object s_Lock = new object();
        private static volatile T s_Me;

        public static T Me
        {
            get
            {
                if (s_Me == null)
                {
                    lock (s_Lock)
                    {
                        if (s_Me == null)
                        {
                            s_Me = new T();
                        }
                    }
                }
                return s_Me;
            }
        }
    }
}
