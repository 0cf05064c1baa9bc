/*
 * Draws a wall model and tags each drawn piece with descriptive data. GetEntities returns the base
 * view's entities, except in Structure draft mode. In that mode it builds one red polyface per
 * wall mesh from the mesh's joint points and section thickness. GetStructureXData fills each
 * polyface's record with story, section, height, thickness, label and points. Spandrel and pier
 * keys are added only when those are assigned. Pier section or reinforcement details are added
 * according to the wall's pier overwrite kind.
 */
using System;
using System.Linq;

using LanraRix.Application;
using LanraRix.Data;
using LanraRix.Geometry;
using LanraRix.Drawing;
using LanraRix.Models;

namespace LanraRix.Views
{
    public class Wall : View
    {
        /// <summary>
        /// GetStructureEntities reads this first and, while it is null, builds the structure
        /// entities on that call.
        /// </summary>
        private Entities structureEntities = null;

        /// <summary>
        /// The base method runs for every mode; in Structure mode its result is discarded.
        /// </summary>
        public override Entities GetEntities(DraftMode mode)
        {
            Entities entities = base.GetEntities(mode);
            if (mode == DraftMode.Structure)
            {
                entities = GetStructureEntities();
            }
            return entities;
        }

        private Entities GetStructureEntities()
        {
            Entities entities = structureEntities;
            if (entities == null)
            {
                entities = new Entities();

                // The view's model must be a Models.Wall for the meshes to be read.
                LanraRix.Models.Wall wall = Model.As<LanraRix.Models.Wall>();
                foreach (var mesh in wall.Meshes)
                {
                    var section = mesh.Section;
                    double thickness = section.Thickness;
                    // The joint points are gathered into a set and turned into a mesh using the
                    // section thickness.
                    Drawing.Mesh polyface = mesh.Surface.Joints.
                        Select(e => e.ToPoint()).ToSet().
                        ToMesh(thickness);
                    polyface.XData = XData.By(GetStructureXData(mesh, wall));
                    polyface.Color = Colors.Red;
                    entities.Add(polyface);
                }
            }
            return entities;
        }

        private Record GetStructureXData(LanraRix.Models.Mesh mesh, LanraRix.Models.Wall model)
        {
            var record = new Record();
            string storyName = mesh.Story.Name;
            string sectionName = mesh.Section.Name;
            double height = mesh.Height;
            double thickness = mesh.Section.Thickness;
            string label = mesh.Label;
            Set<Geometry.Point> points = mesh.
                Surface.Joints.Select(e => e.ToPoint()).ToSet();
            // Read once here but consulted only when the mesh has an assigned pier.
            LanraRix.Models.PierOverwrite overwrite = model.PierOverwrite;

            record.Add(Building.GetName("WALL_STORY"), storyName);

            // The name is read before the check, but it is written only when IsAssign is true. It
            // is then stored under both a spandrel-specific key and the generic spandrel key.
            string spandrel = mesh.Spandrel.Name;
            if (mesh.Spandrel.IsAssign)
            {
                record.Add(Building.XDataKeysOfSpandrel(spandrel), spandrel);
                record.Add(Building.GetName("WALL_SPANDREL"), spandrel);
            }

            record.Add(Building.GetName("WALL"), "SHEARWALL");
            record.Add(Building.GetName("WALL_SECIDI"), sectionName);
            record.Add(Building.GetName("WALL_HEIGHT"), height);
            record.Add(Building.GetName("WALL_THICKNESS"), thickness);
            record.Add(Building.GetName("WALL_ID"), label);
            // Stores the full array of joint points, not a single computed coordinate.
            record.Add(Building.GetName("WALL_CENTCOORD"), points.ToArray());

            if (mesh.Pier.IsAssign)
            {
                string pier = mesh.Pier.Name;
                record.Add(Building.XDataKeysOfPier(pier), pier);
                record.Add(Building.GetName("WALL_PIER"), pier);
                // Only General or Uniform overwrites add a pier type; any other overwrite kind
                // stops after the pier name.
                if (overwrite.Is<GeneralPier>() || overwrite.Is<UniformPier>())
                {
                    // The outer check guarantees that one branch below runs, so this ends as
                    // either GENERAL or UNIFORM.
                    string xType = string.Empty;
                    if (overwrite.Is<GeneralPier>())
                    {
                        GeneralPier general = overwrite.As<GeneralPier>();
                        string section1 = general.Top.Name;
                        string section2 = general.Bottom.Name;
                        record.Add(Building.GetName("WALL_SECTOP"), section1);
                        record.Add(Building.GetName("WALL_SECBOT"), section2);
                        xType = "GENERAL";
                    }
                    else if (overwrite.Is<UniformPier>())
                    {
                        var uniform = overwrite.As<UniformPier>();
                        // The uniform pier's section must be a UniformPierSection for its schema
                        // to be read.
                        var schema = uniform.Section.As<UniformPierSection>().Schema;
                        // A Design schema writes no reinforcement details, only the UNIFORM pier
                        // type; any other type records clear cover, corner bar, edge spacing and
                        // edge bar.
                        if (schema.Type != DesignType.Design)
                        {
                            double clearCover = schema.ClearCover;
                            string cornerName = schema.Corner.Section.Name;
                            string edgeName = schema.Edge.Section.Name;
                            double edgeSpacing = schema.Spacing;
                            record.Add(Building.GetName("WALL_CLEARCOVER"), clearCover);
                            record.Add(Building.GetName("WALL_ENDCORNERBAR"), cornerName);
                            record.Add(Building.GetName("WALL_EDGESPACING"), edgeSpacing);
                            record.Add(Building.GetName("WALL_EDGEBAR"), edgeName);
                        }
                        xType = "UNIFORM";
                    }
                    record.Add(Building.GetName("WALL_PIERTYPE"), xType);
                }
            }

            return record;
        }
    }
}
