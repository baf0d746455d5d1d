/*
 * Exposes EnvironmentManager.Me through IClientEnvironment: active reports whether the singleton
 * exists, and lightDirection reads it without a null check, so callers should test active first.
 */
namespace calrivio
{
    public class ClientEnironment : IClientEnvironment
    {
        public ClientEnironment()
        {
            
        }

        public bool active
        {
            get
            {
                return EnvironmentManager.Me != null;
            }
        }

        public UnityEngine.Vector3 lightDirection
        {
            get
            {
                return EnvironmentManager.Me.lightDirection;
            }
        }
    }
}
