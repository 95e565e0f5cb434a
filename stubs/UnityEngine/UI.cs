// Stand-in for Unity UI (UnityEngine.UI Text, Image, Button and bases; EventSystems.UIBehaviour): state only, nothing is drawn.

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public virtual bool raycastTarget { get; set; } = true;

        // Unity resizes the RectTransform to the sprite; sizes are not kept here.
        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        private float fill = 1f;

        public Sprite sprite { get; set; }

        // Kept within 0..1, as Unity does.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    public class Selectable : UnityEngine.EventSystems.UIBehaviour
    {
        private Image targetImage;

        public bool interactable { get; set; } = true;

        // Unity answers the target graphic as an Image; when none is set, the Image on the same
        // object stands in (Unity's editor sets that one as the target when a button is added).
        public Image image
        {
            get { return targetImage != null ? targetImage : GetComponent<Image>(); }
            set { targetImage = value; }
        }
    }

    public class Button : Selectable
    {
    }
}
