// Stand-in for UnityEngine's Camera: an orthographic camera that maps screen points to the world; nothing is drawn.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        // The "Main Camera" made when no scene object tagged MainCamera has an enabled Camera.
        private static GameObject madeMain;

        public float orthographicSize { get; set; } = 5f;
        public RenderTexture targetTexture { get; set; }

        // The enabled Camera on the active object tagged MainCamera; if there is none, a kept
        // "Main Camera" object at (0, 0, -10) stands in, as a new Unity scene's camera does.
        public static Camera main
        {
            get
            {
                GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
                if (tagged != null)
                {
                    Camera cam = tagged.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                if (madeMain == null)
                {
                    madeMain = new GameObject("Main Camera");
                    madeMain.tag = "MainCamera";
                    madeMain.transform.position = new Vector3(0f, 0f, -10f);
                    madeMain.AddComponent<Camera>();
                }
                return madeMain.GetComponent<Camera>();
            }
        }

        public void Render() { }

        // Pixels (0..Screen.width, 0..Screen.height) to world units; z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }

        // Viewport (0..1 across the view) to world units; z is the distance in front of the camera.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float height = orthographicSize * 2f;
            float width = height * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - 0.5f) * width, c.y + (position.y - 0.5f) * height, c.z + position.z);
        }
    }
}
