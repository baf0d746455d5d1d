using System.IO;
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// Reads and writes the engine values of the saved objects: file ids as 8 bytes, vectors as
    /// x, y, z and rotations as x, y, z, w floats.
    /// </summary>
    public static class BinaryExtension
    {
        public static UnityFileID ReadUnityFileID(this BinaryReader reader)
        {
            return (UnityFileID)reader.ReadInt64();
        }

        public static Vector3 ReadVector3(this BinaryReader reader)
        {
            return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }

        public static Quaternion ReadQuaternion(this BinaryReader reader)
        {
            return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }

        public static void Write(this BinaryWriter writer, Vector3 value)
        {
            writer.Write(value.x);
            writer.Write(value.y);
            writer.Write(value.z);
        }

        public static void Write(this BinaryWriter writer, Quaternion value)
        {
            writer.Write(value.x);
            writer.Write(value.y);
            writer.Write(value.z);
            writer.Write(value.w);
        }
    }
}
