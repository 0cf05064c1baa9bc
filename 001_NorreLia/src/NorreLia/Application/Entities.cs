/*
 * A list of entities that can be searched by name and disposed, recoloured or re-layered together,
 * with a combined extents computed on demand.
 */
using System.Collections.Generic;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class Entities : List<Entity>
    {
        public Entities(params Entity[] entities)
        {
            AddRange(entities);
        }

        public Entities()
        {
        }
        
        /// <summary>
        /// Returns the first entity whose Name matches, or the element type's default when none
        /// does.
        /// </summary>
        public new Entity this[string name] => Find(entity => entity.Name == name);

        /// <summary>
        /// Disposes each entity but leaves them all in the list.
        /// </summary>
        public new void Dispose() => ForEach(entity => entity.Dispose());

        public string Layer
        {
            set
            {
                // Write-only; entities added afterwards keep their own layer.
                ForEach(entity => entity.Layer = value);
            }
        }

        public Color Color
        {
            set 
            {
                ForEach(entity => entity.Color = value);
            }
        }

        public new void Add(params Entity[] entities) => AddRange(entities);

        public Extents Extents 
        { 
            get
            {
                // With an empty list this fresh Extents is returned unchanged.
                Extents extent = new Extents();
                ForEach(e => extent.Add(e.Extents));

                return extent;
            }
        }
    }
}
