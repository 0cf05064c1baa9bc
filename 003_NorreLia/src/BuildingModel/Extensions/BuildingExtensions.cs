/*
 * Extension methods on Building that remove stored analysis results for one load case or one load
 * combination, switch the whole model to new units, and total element areas story by story. Both
 * deletion methods walk each story and, within it, each beam and column station and each pier
 * element, removing list entries whose case or combination matches. The load-case version also
 * clears building-level base and support reactions and per-story accelerations, node
 * displacements, drifts and story forces. Unit conversion writes source and target units into the
 * static UnitConvertion.UnitConverter before building.ConvertUnits runs, then records the targets
 * in ControlParameters.
 */
using BuildingModel.AnalysisResult;
using BuildingModel.Loads;
using BuildingModel.Structure;
using System.Linq;
using UnitsNet.Units;

namespace BuildingModel.Extensions
{
    public static class BuildingExtensions
    {

        /// <summary>
        /// Deletes any analysis results that correspond to the given <paramref name="loadCase"/>.
        /// </summary>
        /// <param name="building"></param>
        /// <param name="loadCase"></param>
        public static void DeleteAnalysisResults(this Building building, ILoadCase loadCase)
        {
            building.ResponseSpectrumBaseReactions.RemoveAll(br => br.LoadCase == loadCase);
            building.SupportReactions.RemoveAll(sr => sr.LoadCase == loadCase);
            foreach (Story story in building.Stories)
            {
                story.Acceleration.RemoveAll(a => a.LoadCase == loadCase);
                // The null-conditional skips displacement and drift cleanup for a story that has
                // no center-of-mass node; the same holds for the center-of-rigidity node two lines
                // below.
                story?.CenterMassNode?.Displacements.RemoveAll(d => d.LoadCase == loadCase);
                story?.CenterMassNode?.Drifts.RemoveAll(d => d.LoadCase == loadCase);
                story?.CenterRigidityNode?.Displacements.RemoveAll(d => d.LoadCase == loadCase);
                story?.CenterRigidityNode?.Drifts.RemoveAll(d => d.LoadCase == loadCase);
                story.StoryForces.RemoveAll(ss => ss.LoadCase == loadCase);
                // Forces are stored per station rather than per beam, so each station's list is
                // filtered on its own.
                foreach (Beam beam in story.Beams)
                {
                    foreach (BeamStation station in beam.Stations)
                    {
                        station.Forces.RemoveAll(f => f.LoadCase == loadCase);
                    }
                }

                foreach (Column column in story.Columns)
                {
                    foreach (ColumnStation station in column.Stations)
                    {
                        station.Forces.RemoveAll(f => f.LoadCase == loadCase);
                    }
                }

                // Pier forces sit directly on the pier element, with no station level in between.
                foreach (PierElement pier in story.PierElements)
                {
                    pier.PierForces.RemoveAll(p => p.LoadCase == loadCase);
                }

                foreach (SpandrelElement spandrel in story.SpandrelElements)
                {

                }
            }
        }

        /// <summary>
        /// Deletes any analysis results that correspond to the given <paramref name="loadCombination"/>.
        /// </summary>
        /// <param name="building"></param>
        /// <param name="loadCombination"></param>
        public static void DeleteAnalysisResults(this Building building, LoadCombination loadCombination)
        {
            // Only element forces are removed by combination here: beam and column station forces
            // and pier forces. Reactions, accelerations, displacements, drifts and story forces
            // are left untouched.
            foreach (Story story in building.Stories)
            {
                foreach (Beam beam in story.Beams)
                {
                    foreach (BeamStation station in beam.Stations)
                    {
                        // Station forces refer to the combination through Combo, while pier forces
                        // below use LoadCombo.
                        station.Forces.RemoveAll(f => f.Combo == loadCombination);
                    }
                }

                foreach (Column column in story.Columns)
                {
                    foreach (ColumnStation station in column.Stations)
                    {
                        station.Forces.RemoveAll(f => f.Combo == loadCombination);
                    }
                }

                foreach (PierElement pier in story.PierElements)
                {
                    pier.PierForces.RemoveAll(p => p.LoadCombo == loadCombination);
                }

                foreach (SpandrelElement spandrel in story.SpandrelElements)
                {

                }
            }
        }


        /// <summary>
        /// Converts all units in this building object.
        /// </summary>
        /// <param name="building"></param>
        /// <param name="toLengthUnit"></param>
        /// <param name="toForceUnit"></param>
        /// <param name="toTemperatureUnit"></param>
        public static void ChangeUnitsTo(this Building building, LengthUnit toLengthUnit, ForceUnit toForceUnit, TemperatureUnit toTemperatureUnit)
        {
            // The current units are read before anything changes because they become the
            // converter's source units, and ControlParameters is overwritten only after
            // conversion.
            LengthUnit from_length_unit = building.ControlParameters.CurrentLengthUnit;
            ForceUnit from_force_unit = building.ControlParameters.CurrentForceUnit;
            TemperatureUnit from_temp_unit = building.ControlParameters.CurrentTemperatureUnit;

            // These converter settings are static and are not reset afterwards, so they stay as
            // this call left them for any later conversion code.
            UnitConvertion.UnitConverter.FromForce = from_force_unit;
            UnitConvertion.UnitConverter.FromLength = from_length_unit;
            UnitConvertion.UnitConverter.FromTemp = from_temp_unit;

            UnitConvertion.UnitConverter.ToForce = toForceUnit;
            UnitConvertion.UnitConverter.ToLength = toLengthUnit;
            UnitConvertion.UnitConverter.ToTemp = toTemperatureUnit;

            // ConvertUnits runs only after both the source and target units are set on the static
            // converter.
            building.ConvertUnits();

            // The current units are updated last so that they describe the values now stored. A
            // second call with the same targets would then pass matching source and target units.
            building.ControlParameters.CurrentLengthUnit = toLengthUnit;
            building.ControlParameters.CurrentForceUnit = toForceUnit;
            building.ControlParameters.CurrentTemperatureUnit = toTemperatureUnit;


        }


        /// <summary>
        /// Returns the area of the concrete elements in the building
        /// </summary>
        /// <param name="building"></param>
        /// <param name="floor"></param>
        /// <param name="opening"></param>
        /// <param name="ramp"></param>
        /// <param name="wall"></param>
        /// <returns></returns>
        public static double GetTotalArea(this Building building, bool floor, bool opening, bool ramp, bool wall)
        {
            // Openings are subtracted, so with floor and opening both true an opening's area is
            // taken off the floor it cuts. E.g. floor 100 and opening 10 gives 90.
            double sumArea = 0;

            // Each flag adds or subtracts its element type for every story independently. For
            // example, with floor and wall set, floors summing to 100 and walls to 30 give 130.
            // Flags left false contribute nothing.
            foreach (var item in building.Stories)
            {
                // === Floor ===
                if (floor)
                {
                    // The Count check only skips empty lists; summing an empty sequence would add
                    // zero anyway.
                    if (item.Floors.Count > 0)
                    {
                        sumArea = sumArea + item.Floors.Select(f => f.GetArea).Sum();
                    }
                }

                // === Opening ===
                if (opening)
                {
                    // If opening is set without floor, the total goes negative. For example,
                    // openings of 10 alone give -10.
                    if (item.Openings.Count > 0)
                    {
                        sumArea = sumArea - item.Openings.Select(f => f.GetArea).Sum();
                    }
                }


                // === Ramp ===
                if (ramp)
                {
                    if (item.Ramps.Count > 0)
                    {
                        sumArea = sumArea + item.Ramps.Select(f => f.GetArea).Sum();
                    }
                }

                // === Wall ===
                if (wall)
                {
                    if (item.Walls.Count > 0)
                    {
                        sumArea = sumArea + item.Walls.Select(f => f.GetArea).Sum();
                    }
                }


            }


            return sumArea;
        }



    }
}
