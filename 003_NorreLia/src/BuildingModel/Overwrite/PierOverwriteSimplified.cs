/*
 * Pier overwrite giving a simplified pier as separate bottom and top values for thickness, length
 * and left and right Db1 and Db2. It also holds a material, the edge design limits EdgeDesignPTMax
 * and EdgeDesignPCMax, and a flag for a program-calculated material. Unset numbers read as zero
 * and Material reads as null.
 */
namespace BuildingModel.Overwrite
{
    public class PierOverwriteSimplified : CommonPierOverwrite, IPierOverwrite
    {
        public double ThickBottom { get; set; }
        public double LengthBottom { get; set; }
        public double Db1LeftBottom { get; set; }
        public double Db2LeftBottom { get; set; }
        public double Db1RightBottom { get; set; }
        public double Db2RightBottom { get; set; }
        public double ThickTop { get; set; }
        public double LengthTop { get; set; }
        public double Db1LeftTop { get; set; }
        public double Db2LeftTop { get; set; }
        public double Db1RightTop { get; set; }
        public double Db2RightTop { get; set; }
        public Material.IMaterial Material { get; set; }
        public double EdgeDesignPTMax { get; set; }
        public double EdgeDesignPCMax { get; set; }
        public bool MaterialProgramCalculated { get; set; }
    }
}
