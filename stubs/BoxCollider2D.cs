// Stand-in for the Unity engine: a box collider centred on its object.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public Bounds bounds {
            get {
                Vector3 centre = transform.position;
                return new Bounds {
                    min = new Vector3(centre.x - size.x / 2, centre.y - size.y / 2, centre.z),
                    max = new Vector3(centre.x + size.x / 2, centre.y + size.y / 2, centre.z)
                };
            }
        }
    }
}
