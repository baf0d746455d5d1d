namespace calrivio
{
    /// <summary>
    /// The one instance of a class that is not a MonoBehaviour, created on first use: the same
    /// instance that TSingletonX gives, so a class has one whichever name reaches it.
    /// </summary>
    public class TSingleton<T> where T : class, new()
    {
        public static T Me
        {
            get { return TSingletonX<T>.Me; }
        }
    }
}
