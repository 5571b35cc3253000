// Stand-in for the game engine's UI (UnityEngine.UI, UnityEngine.EventSystems): text, images and
// the vertex effect base that LetterSpacing builds on. Nothing is drawn: the host hands glyph quads
// to ModifyVertices as the renderer would. Own code, written from the callers; not the engine's.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color;
        public void SetVerticesDirty() { }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public TextAnchor alignment;
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
        public void SetNativeSize() { }
    }

    public abstract class BaseVertexEffect : MonoBehaviour
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }
        public bool IsActive() { return isActiveAndEnabled; }
        public abstract void ModifyVertices(List<UIVertex> verts);
    }
}
