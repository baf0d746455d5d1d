/*
 * Reads and writes a hierarchy of scene-object records to and from a binary stream with
 * BinaryReader and BinaryWriter. Each class has a matching pair of Transfer overloads, and each
 * override calls its base Transfer first. A record's bytes therefore hold the root class's fields
 * first, then each subclass's fields down the chain. A record only round-trips when both overloads
 * of every class handle the same fields in the same order. No type tag is written here, so the
 * caller must already hold an instance of the right concrete class before calling Transfer to
 * read.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;


namespace calrivio.UnityObjectSystem
{
	/// <summary>
	/// Root of the hierarchy; its Transfer pair handles only the local identifier, which every
	/// derived record starts with.
	/// </summary>
	public class UnityObject
	{
		public UnityFileID m_LocalIdentfierInFile;
		public virtual void Transfer(BinaryReader reader)
		{
			m_LocalIdentfierInFile = reader.ReadUnityFileID ();
		}
		public virtual void Transfer(BinaryWriter writer)
		{
			// The cast to long writes the identifier as eight bytes; the read side's
			// ReadUnityFileID must take the same width, or every later field will be misaligned.
			writer.Write((long)m_LocalIdentfierInFile);
		}
	}
	/// <summary>
	/// Adds the identifier of the owning game object, stored right after the base identifier.
	/// </summary>
	public class UnityComponent : UnityObject
	{
		public UnityFileID m_GameObject;
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_GameObject = reader.ReadUnityFileID ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write((long)m_GameObject);
		}
	}
	public class UnityBehaviour:UnityComponent
	{
		/// <summary>
		/// BinaryWriter stores a bool as a single byte, and ReadBoolean reads that byte back.
		/// </summary>
		public bool m_Enabled;
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_Enabled = reader.ReadBoolean ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_Enabled);
		}
	}
	public class UnityTransform : UnityComponent
	{
		public Quaternion m_LocalRotation;
		public Vector3 m_LocalPosition;
		public Vector3 m_LocalScale;
		public UnityFileID m_Father;
		/// <summary>
		/// Starts as an empty list, so writing an instance that was never read emits a zero child
		/// count.
		/// </summary>
		public List<UnityFileID> m_Children = new List<UnityFileID> ();
        public int m_Order;

		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_LocalRotation = reader.ReadQuaternion ();
			m_LocalPosition = reader.ReadVector3 ();
			m_LocalScale = reader.ReadVector3 ();
			m_Father = reader.ReadUnityFileID ();
			int numChildren = reader.ReadInt32 ();
			// Clearing first stops a reused instance from adding the new children to ones read
			// earlier.
			m_Children.Clear ();
			for (int i = 0; i < numChildren; ++i) {
				UnityFileID child = reader.ReadUnityFileID ();
				m_Children.Add (child);
			}
            // m_Order comes after the variable-length child list, so it can only be reached once
            // the full count of identifiers has been read.
            m_Order = reader.ReadInt32();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_LocalRotation);
			writer.Write (m_LocalPosition);
			writer.Write (m_LocalScale);
			writer.Write ((long)m_Father);
			// Children are stored as a 32-bit count followed by one long per identifier; for
			// example, two children take 4 + 2×8 = 20 bytes.
			int numChildren = m_Children.Count;
			writer.Write (numChildren);
			for (int i = 0; i < numChildren; ++i)
			{
				writer.Write ((long)m_Children [i]);
			}
            writer.Write(m_Order);
		}
	}

	public class UnityAudioSource:UnityBehaviour
	{
		/// <summary>
		/// String fields start out empty because BinaryWriter.Write(string) throws on null; strings
		/// are written with a length prefix and UTF-8 by default.
		/// </summary>
		public string OutputAudioMixerGroup="";
		public string m_audioClip="";
		public bool m_PlayOnAwake=true;
		public float m_Volume=1.0f;
		public float m_Pitch=1.0f;
		public bool Loop=false;
		public bool Mute=false;
		public bool Spatialize=false;
		public bool SpatializePostEffects=false;
		public int Priority=128;
		public int DopplerLevel=1;
		public int rolloffMode=1;
		public float MinDistance=5.0f;
		public float MaxDistance=50f;
		public float panStereo=0.0f;
		public float spatialBlend=0.0f;
		public bool BypassEffects=false;
		public bool BypassListenerEffects=false;
		public bool BypassReverbZones=false;

		/// <summary>
		/// The reads must follow the same order as Transfer(BinaryWriter) exactly; moving one field
		/// on either side shifts the meaning of every value after it.
		/// </summary>
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
            OutputAudioMixerGroup = reader.ReadString();
			m_audioClip = reader.ReadString ();
            m_PlayOnAwake = reader.ReadBoolean();
            m_Volume = reader.ReadSingle();
            m_Pitch = reader.ReadSingle ();
            Loop = reader.ReadBoolean();
            Mute = reader.ReadBoolean();
            Spatialize = reader.ReadBoolean();
            SpatializePostEffects = reader.ReadBoolean();
            Priority = reader.ReadInt32();
            DopplerLevel = reader.ReadInt32();
            rolloffMode = reader.ReadInt32();
            MinDistance = reader.ReadSingle ();
            MaxDistance = reader.ReadSingle ();
			panStereo = reader.ReadSingle ();
			spatialBlend = reader.ReadSingle ();
            BypassEffects = reader.ReadBoolean();
            BypassListenerEffects = reader.ReadBoolean();
            BypassReverbZones = reader.ReadBoolean();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
            writer.Write(OutputAudioMixerGroup);
			writer.Write (m_audioClip);
			writer.Write (m_PlayOnAwake);
			writer.Write (m_Volume);
			writer.Write (m_Pitch);
			writer.Write (Loop);
			writer.Write (Mute);
			writer.Write (Spatialize);
			writer.Write (SpatializePostEffects);
			writer.Write (Priority);
			writer.Write (DopplerLevel);
			writer.Write (rolloffMode);
			writer.Write (MinDistance);
			writer.Write (MaxDistance);
			writer.Write (panStereo);
			writer.Write (spatialBlend);
			writer.Write (BypassEffects);
			writer.Write (BypassListenerEffects);
			writer.Write (BypassReverbZones);
		}
	}

    /// <summary>
    /// Derives from UnityComponent, not UnityBehaviour, so its own m_Enabled byte comes straight
    /// after the game object identifier, with no inherited enabled byte before it.
    /// </summary>
    public class UnityCollider		: UnityComponent
	{
		public bool m_Enabled;
		public bool m_IsTrigger;
        public string m_Material = "";
        public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_Enabled = reader.ReadBoolean ();
			m_IsTrigger = reader.ReadBoolean ();
			m_Material = reader.ReadString ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_Enabled);
			writer.Write (m_IsTrigger);
			writer.Write (m_Material);
		}
	}

    public class UnitySphereCollider : UnityCollider
	{
		/// <summary>
		/// Radius and center come after the collider's enabled flag, trigger flag and material
		/// string.
		/// </summary>
		public float m_Radius;
		public Vector3 m_Center;
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_Radius = reader.ReadSingle ();
			m_Center = reader.ReadVector3 ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_Radius);
			writer.Write (m_Center);
		}
	}

    public class UnityBoxCollider : UnityCollider
	{
		public Vector3 m_Size;
		public Vector3 m_Center;
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_Size = reader.ReadVector3 ();
			m_Center = reader.ReadVector3 ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_Size);
			writer.Write (m_Center);
		}
	}

	public class UnityCapsuleCollider:UnityCollider
	{
		public float m_Radius;
		public float m_Height;
		/// <summary>
		/// Held and written as a single byte, so only values from 0 to 255 can be stored.
		/// </summary>
		public byte m_Direction;
		public Vector3 m_Center;
		public override void Transfer(BinaryReader reader)
		{
			base.Transfer (reader);
			m_Radius = reader.ReadSingle ();
			m_Height = reader.ReadSingle ();
			m_Direction = reader.ReadByte ();
			m_Center = reader.ReadVector3 ();
		}
		public override void Transfer(BinaryWriter writer)
		{
			base.Transfer (writer);
			writer.Write (m_Radius);
			writer.Write (m_Height);
			writer.Write (m_Direction);
			writer.Write (m_Center);
		}
	}

    public class UnityMeshCollider : UnityCollider
    {
        public bool m_Convex;
        /// <summary>
        /// Written as four unsigned bytes, so the read side must use ReadUInt32 to get the same
        /// value back.
        /// </summary>
        public uint m_CookingOptions;
        public float m_SkinWidth;
        public string m_Mesh_name = "";
        public string m_Mesh_path = "";
        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Convex = reader.ReadBoolean();
            m_CookingOptions = reader.ReadUInt32();
            m_SkinWidth = reader.ReadSingle();
            // The mesh name and path are the last two fields, both length-prefixed strings.
            m_Mesh_name = reader.ReadString();
            m_Mesh_path = reader.ReadString();
        }
        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Convex);
            writer.Write(m_CookingOptions);
            writer.Write(m_SkinWidth);
            writer.Write(m_Mesh_name);
            writer.Write(m_Mesh_path);
        }
    }
    /// <summary>
    /// Carries a type name and an opaque byte payload that this class passes through without
    /// reading its contents.
    /// </summary>
    public class UnityMonoBehaviour : UnityBehaviour
    {
        public string TypeFullName;
        public byte[] BinaryData;
        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            TypeFullName = reader.ReadString();
            int numBytes = reader.ReadInt32();
            // ReadBytes returns fewer than numBytes bytes if the stream ends early, so BinaryData
            // can be shorter than the stored count.
            BinaryData = reader.ReadBytes(numBytes);
            
        }
        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(TypeFullName);
            int DataSize = 0;
            // A null payload and an empty payload both write a zero length and no bytes, so
            // reading either one back gives an empty array, not null.
            if (BinaryData == null || BinaryData.Length == 0)
            {
                writer.Write(DataSize);
                return;
            }

            DataSize = BinaryData.Length;
            writer.Write(DataSize);
            writer.Write(BinaryData);
        }
    }
}
