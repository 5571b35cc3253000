/*
 * Adds adjustable letter spacing to a UI Text as a vertex effect. Each character's four-vertex
 * quad is shifted right by its index in the line times an offset taken from spacing and font size.
 * Setting spacing marks the graphic's vertices dirty so ModifyVertices runs again with the new
 * value. For each line the shift is pulled back by a share of the added width chosen by the Text's
 * horizontal alignment, so left, centered and right text keep their anchor.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/Letter Spacing", 14)]
    public class LetterSpacing : BaseVertexEffect
    {
        /// <summary>
        /// Spacing is measured in hundredths of the font size, and 0 leaves the glyphs where they
        /// are.
        /// </summary>
        [SerializeField]
        private float m_spacing = 0;

        protected LetterSpacing()
        { }

        public float spacing
        {
            get { return m_spacing; }
            set
            {
                // Returning on an equal value avoids marking the mesh dirty for no change.
                if (m_spacing == value)
                    return;
                m_spacing = value;

                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive())
                return;

            // The Text is looked up on the same GameObject on every call, and without one the
            // vertices are left unmodified.
            Text t = gameObject.GetComponent<Text>();

            if (t == null)
            {
                Debug.LogWarning("LetterSpacing: Missing Text component");
                return;
            }

            // Lines come only from '\n' in the text, and glyph quads are matched to the characters
            // of each line in order.
            string[] lines = t.text.Split('\n');

            Vector3 pos;
            // For example, spacing 10 and fontSize 20 give letterOffset 2, so each character sits
            // 2 units further right than the one before it.
            float letterOffset = (spacing * t.fontSize) / 100f;

            // This is the fraction of a line's added width shifted back left: 0 for left, 0.5 for
            // centered and 1 for right; any other anchor uses 0.
            float alignmentFactor;
            switch (t.alignment)
            {
                case TextAnchor.LowerLeft:
                case TextAnchor.MiddleLeft:
                case TextAnchor.UpperLeft:
                    alignmentFactor = 0f;
                    break;

                case TextAnchor.LowerCenter:
                case TextAnchor.MiddleCenter:
                case TextAnchor.UpperCenter:
                    alignmentFactor = 0.5f;
                    break;

                case TextAnchor.LowerRight:
                case TextAnchor.MiddleRight:
                case TextAnchor.UpperRight:
                    alignmentFactor = 1f;
                    break;

                default:
                    alignmentFactor = 0f;
                    break;
            }

            int glyphIdx = 0;
            for (int lineIdx = 0; lineIdx < lines.Length; lineIdx++)
            {
                string line = lines[lineIdx];
                // For example, a centered 5-character line with letterOffset 2 gives (5-1)*2*0.5 =
                // 4, so the characters move by -4, -2, 0, 2 and 4 and the line stays centered.
                float totalLetterOffset = (line.Length - 1) * letterOffset * alignmentFactor;

                for (int charIdx = 0; charIdx < line.Length; charIdx++)
                {
                    // Each glyph owns four consecutive vertices, so glyph n starts at index 4n.
                    int i = glyphIdx * 4;
                    int i1 = i + 1;
                    int i2 = i + 2;
                    int i3 = i + 3;

                    // Stops as soon as a glyph's quad would run past the end of the list, leaving
                    // the remaining vertices unchanged.
                    if (i3 > verts.Count - 1)
                        return;

                    // UIVertex is a struct, so these are copies that must be written back into the
                    // list after they are moved.
                    UIVertex v = verts[i];
                    UIVertex v1 = verts[i1];
                    UIVertex v2 = verts[i2];
                    UIVertex v3 = verts[i3];
                    pos = Vector3.right * (letterOffset * charIdx - totalLetterOffset);
                    v.position += pos;
                    v1.position += pos;
                    v2.position += pos;
                    v3.position += pos;
                    verts[i] = v;
                    verts[i1] = v1;
                    verts[i2] = v2;
                    verts[i3] = v3;
                    glyphIdx += 1;
                }

                // Advances one extra quad after each line, counting one for each '\n' removed by
                // Split, so the next line's first character maps to the following quad.
                glyphIdx += 1;
            }
        }  
    }
}
