namespace calrivio
{
    /// <summary>
    /// The one instance of a class that is not a MonoBehaviour, created on first use.
    /// </summary>
    public class TSingleton<T> where T : class, new()
    {
        private static T s_Me;

        public static T Me
        {
            get
            {
                if (s_Me == null)
                {
                    s_Me = new T();
                }
                return s_Me;
            }
        }
    }
}
