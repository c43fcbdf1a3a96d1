// Stand-in for the Unity engine's UI, events and event-system types (not Unity itself): state
// only, with text widths computed plainly from the characters and the font size.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private UnityAction<T0> listeners;

        public void AddListener(UnityAction<T0> call) { listeners += call; }
        public void RemoveListener(UnityAction<T0> call) { listeners -= call; }

        public void Invoke(T0 arg0)
        {
            if (listeners != null)
            {
                listeners(arg0);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta { get; set; }
        public Vector2 position { get; set; }
    }

    public interface IEventSystemHandler { }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        Prelayout = 0,
        Layout = 1,
        PostLayout = 2,
        PreRender = 3,
        LatePreRender = 4,
        MaxUpdateValue = 5,
    }

    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : MaskableGraphic
    {
        protected string m_Text = string.Empty;
        private readonly TextGenerator layoutGenerator = new TextGenerator();

        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        /// <summary>
        /// Only stored: nothing in this stub shrinks text to fit, while Unity's Text scales the
        /// font size down when best fit is on.
        /// </summary>
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMaxSize { get; set; } = 40;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return layoutGenerator; }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            // The extents argument is ignored and the scale is fixed at 1. Unity's version also
            // fills in the extents, alignment, wrapping and the canvas scale factor.
            return new TextGenerationSettings { font = font, fontSize = fontSize, scaleFactor = 1f };
        }
    }

    public class InputField : UIBehaviour
    {
        public class OnChangeEvent : Events.UnityEvent<string> { }

        private string m_Text = string.Empty;

        public OnChangeEvent onValueChanged { get; } = new OnChangeEvent();

        /// <summary>A changed value raises onValueChanged, as typing does.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text != value)
                {
                    m_Text = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    public class VertexHelper
    {
        private readonly List<UIVertex> vertices = new List<UIVertex>();

        public int currentVertCount
        {
            get { return vertices.Count; }
        }

        public void AddVert(UIVertex vertex) { vertices.Add(vertex); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }

        /// <summary>
        /// Copies the vertices in the order they were added, with no triangle indices. Unity's
        /// VertexHelper builds its stream by expanding the vertices through its triangle indices.
        /// </summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            stream.AddRange(vertices);
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }
}

namespace UnityEngine
{
    public struct TextGenerationSettings
    {
        public Font font;
        public int fontSize;
        public float scaleFactor;
    }

    public class TextGenerator
    {
        /// <summary>Half the scaled font size per character: the stand-in draws no glyphs.</summary>
        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            return str.Length * settings.fontSize * settings.scaleFactor * 0.5f;
        }
    }
}
