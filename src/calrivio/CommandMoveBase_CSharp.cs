using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// A move built on the C# side: a path walked at Speed (0 keeps the view's own speed).
    /// </summary>
    public class CommandMoveBase_CSharp
    {
        public Vector3[] Path;
        public float Speed;
    }
}
