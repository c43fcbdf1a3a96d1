/*
 * Tints a UI mesh by sampling a Unity Gradient along the mesh's horizontal or vertical extent.
 * ModifyMesh first reads the triangle vertex stream to find the smallest and largest coordinate on
 * the chosen axis. It then walks the helper's indexed vertices and maps each position to 0..1
 * across that span. It subtracts Offset, samples EffectGradient there, and combines the sample
 * with the vertex's own colour through BlendColor.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/UGUI_Gradient")]
    public class Gradient : BaseMeshEffect
    {
        /// <summary>
        /// Defaults to enum value 0; any TextType other than Horizontal or Vertical leaves the mesh
        /// untouched because the switch has no other case.
        /// </summary>
        [SerializeField] private TextType _gradientType = 0;
        /// <summary>
        /// Subtracted from the normalized position before sampling, so 0.25 makes a vertex halfway
        /// across sample the gradient at 0.25 instead of 0.5.
        /// </summary>
        [SerializeField, Range(-1f, 1f)] private float _offset = 0f;
        [SerializeField] private Blend _blendMode = Blend.Multiply;

        [SerializeField]
        private UnityEngine.Gradient _effectGradient = new UnityEngine.Gradient
        {
            colorKeys = new GradientColorKey[] {
                new GradientColorKey(Color.black, 0f),
                new GradientColorKey(Color.white, 1f)
            }
        };

        public Blend BlendMode
        {
            get { return _blendMode; }
            set { _blendMode = value; }
        }

        public UnityEngine.Gradient EffectGradient
        {
            get { return _effectGradient; }
            set { _effectGradient = value; }
        }

        public TextType GradientType
        {
            get { return _gradientType; }
            set { _gradientType = value; }
        }

        public float Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public override void ModifyMesh(VertexHelper helper)
        {
            // Returning on an empty mesh also keeps the bounds scans below from reading
            // vertices[0] of an empty list.
            if (!IsActive() || helper.currentVertCount == 0)
            {
                return;
            }

            List<UIVertex> vertices = new List<UIVertex>();
            helper.GetUIVertexStream(vertices);

            var count = vertices.Count;

            switch (GradientType)
            {
                case TextType.Horizontal:

                    // Both bounds start at the first vertex, so the loop only needs the remaining
                    // ones and right can never fall below left.
                    float left = vertices[0].position.x, right = vertices[0].position.x;
                    float tx = 0f;
                    for (int k = count - 1; k >= 1; --k)
                    {
                        tx = vertices[k].position.x;
                        if (tx > right)
                            right = tx;
                        else if (tx < left)
                            left = tx;
                    }

                    // Stores the reciprocal so each vertex needs one multiply: with left -50 and
                    // right 150, width is 0.005 and a vertex at x 50 maps to 0.5.
                    var width = 1f / (right - left);
                    UIVertex vertex = new UIVertex();
                    // Bounds come from the triangle stream, but colours are written per indexed
                    // vertex, up to currentVertCount.
                    for (int i = 0; i < helper.currentVertCount; i++)
                    {
                        helper.PopulateUIVertex(ref vertex, i);
                        vertex.color = BlendColor(vertex.color, EffectGradient.Evaluate(((vertex.position.x - left) * width) - Offset));
                        helper.SetUIVertex(vertex, i);
                    }
                    break;


                case TextType.Vertical:

                    float bottom = vertices[0].position.y, top = vertices[0].position.y;
                    float ty = 0f;
                    for (int l = count - 1; l >= 1; --l)
                    {
                        ty = vertices[l].position.y;
                        if (ty > top)
                            top = ty;
                        else if (ty < bottom)
                            bottom = ty;
                    }

                    var height = 1f / (top - bottom);
                    UIVertex vertex2 = new UIVertex();
                    for (int i = 0; i < helper.currentVertCount; i++)
                    {
                        helper.PopulateUIVertex(ref vertex2, i);
                        vertex2.color = BlendColor(vertex2.color, EffectGradient.Evaluate(((vertex2.position.y - bottom) * height) - Offset));
                        helper.SetUIVertex(vertex2, i);
                    }

                    break;
            }
        }

        /// <summary>
        /// Add sums the channels and Multiply multiplies them channel by channel; any other Blend
        /// value returns the gradient colour alone, discarding the vertex colour.
        /// </summary>
        private Color BlendColor(Color colorA, Color colorB)
        {
            switch (BlendMode)
            {
                case Blend.Add:
                    return colorA + colorB;

                case Blend.Multiply:
                    return colorA * colorB;

            }
            return colorB;
        }
    }
}
