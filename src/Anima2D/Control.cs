/*
 * Pins this object to a bone. The Bone2D is fetched from m_BoneTransform and cached, and each
 * LateUpdate, in the editor as well as in play, copies the bone's world position and rotation onto
 * this transform.
 */
using UnityEngine;

namespace Anima2D
{
	[ExecuteInEditMode]
	public class Control : MonoBehaviour
	{
		[SerializeField]
		Transform m_BoneTransform;

		Bone2D m_CachedBone;

		void Start ()
		{
		}

		public Color color
		{
			get {
				if(m_CachedBone)
				{
					Color color = m_CachedBone.color; 
					color.a = 1f;
					return color;
				}

				return Color.white;
			}
		}

		public Bone2D bone
		{
			get {
				// Clears the cache after m_BoneTransform is reassigned, so a fresh lookup follows.
				if(m_CachedBone && m_BoneTransform != m_CachedBone.transform)
				{
					m_CachedBone = null;
				}

				if(!m_CachedBone && m_BoneTransform)
				{
					m_CachedBone = m_BoneTransform.GetComponent<Bone2D>();
				}

				return m_CachedBone;
			}
			set {
				m_BoneTransform = value.transform;
			}
		}

		void LateUpdate ()
		{
			if(bone)
			{
				transform.position = bone.transform.position;
				transform.rotation = bone.transform.rotation;
			}
		}
	}
}
