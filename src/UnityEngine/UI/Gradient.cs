/*
 * A mesh effect that tints a UI graphic with a vertical two-colour gradient. ModifyMesh pulls the
 * vertex stream, ModifyVertices multiplies each vertex colour by a blend of bottomColor and
 * topColor chosen by the vertex's height, and the result is written back as triangles. The
 * graphic's own vertex colour stays as a factor, so it still shows through.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/Gradient")]
    public class Gradient : BaseMeshEffect
    {
        [SerializeField]
        private Color32 topColor = Color.white;           // Default to a white tint
        [SerializeField]
        private Color32 bottomColor = Color.black;		// Default to a Black tint

        public override void ModifyMesh(VertexHelper vh)
        {			// Grab the input vertices from the VertexHelper and put them into a list
            if (!IsActive())
                return;

            var vertexList = new List<UIVertex>();
            // GetUIVertexStream expands quads into a triangle list in which shared corners repeat,
            // which is why the list is written back with AddUIVertexTriangleStream.
            vh.GetUIVertexStream(vertexList);

            // Pass this list of vertices onto our modification method (helper method below)
            ModifyVertices(vertexList);

            vh.Clear();															// Clear all the vertices in the Helper
            vh.AddUIVertexTriangleStream(vertexList);							// Take the modified list and add it to our Helper

        }

        // A method taking a List as an input parameter and modifying the passed vertex list
        public void ModifyVertices(List<UIVertex> vertexList)
        {

            if (!IsActive())
            {
                return;
            }

            // Determine the highest and lowest points in the list
            float bottomY = float.MaxValue;
            float topY = float.MinValue;

            for (int i = 0; i < vertexList.Count; i++)
            {  // Store the Y co-ordinate of the current Vertex

                float y = vertexList[i].position.y;

                // Calculate the top and bottom Y co-ordinates of the vertex field
                if (y > topY)
                {
                    topY = y;
                }
                if (y < bottomY)
                {
                    bottomY = y;
                    
                }
            }

            // Calculate the total height of the vertex field
            float yDelta = topY - bottomY;
            // Apply this gradient colour to the vertex list provided
            for (int i = 0; i < vertexList.Count; i++)
            {	// Store the vertex information 

                UIVertex vert = vertexList[i];

                // The colour of the vertex is tinted by the gradient is defined:
                // Start to Start Colour ---> Start colour
                // 50% to Start colour <---> End Colour
                // End colour -----> End Colour
                // Tint the return Vertex


                Color colorV = vert.color;

                // For vertices from y=-10 to y=30, yDelta is 40: a vertex at y=10 gets factor 0.5,
                // the lowest vertex gets 0 (bottomColor) and the highest gets 1 (topColor).
                float factor = (vert.position.y - bottomY)/yDelta;

                colorV *= Color32.Lerp(bottomColor, topColor, factor);

                // Colour components lie in 0 to 1, so scaling by 255 and casting truncates into
                // the byte range; for example, 0.5 becomes 127.
                vert.color = new Color32((byte)(colorV.r * 255), (byte)(colorV.g * 255), (byte)(colorV.b * 255), (byte)(colorV.a * 255));
                vertexList[i] = vert;

            }
        }
    }
}
