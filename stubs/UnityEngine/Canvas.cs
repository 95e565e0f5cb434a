// Stand-in for UnityEngine's Canvas: sorting state only.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }
}
