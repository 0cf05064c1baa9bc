/*
 * Groups slab reinforcement settings: top and bottom cover, a preferred bar size from
 * BuildingModel.Section.Rebar, which slab layer is inner, three post-tensioning values (top,
 * exterior-bay bottom and interior-bay bottom) and the slab type used for minimum reinforcing.
 * Each member is a plain property over a private field with no validation, so units and ranges
 * follow whatever the caller stores. A new instance leaves the doubles at zero and the other
 * members at their type defaults.
 */
namespace BuildingModel.FoundationModel.Codes
{
    public class RebarCoverSlab

    {
        private double _coverTop;

        public double CoverTop { get => _coverTop; set => _coverTop = value; }

        private double _coverBottom;

        public double CoverBottom { get => _coverBottom; set => _coverBottom = value; }

        private global::BuildingModel.Section.Rebar _preferredBarSize;

        public global::BuildingModel.Section.Rebar PreferredBarSize { get => _preferredBarSize; set => _preferredBarSize = value; }

        private eSafeSlabLayer _innerSlabRebarLayer;

        public eSafeSlabLayer InnerSlabRebarLayer { get => _innerSlabRebarLayer; set => _innerSlabRebarLayer = value; }

        private double _postTensioningTendonTop;

        public double PostTensioningTendonTop { get => _postTensioningTendonTop; set => _postTensioningTendonTop = value; }

        private double _postTensioningBottomExteriorBay;

        public double PostTensioningBottomExteriorBay { get => _postTensioningBottomExteriorBay; set => _postTensioningBottomExteriorBay = value; }

        private double _postTensioningBottomInteriorBay;

        public double PostTensioningBottomInteriorBay { get => _postTensioningBottomInteriorBay; set => _postTensioningBottomInteriorBay = value; }



        private eSafeSlabType _slabTypeForMinumumReinforcing;


        public eSafeSlabType SlabTypeForMinumumReinforcing { get => _slabTypeForMinumumReinforcing; set => _slabTypeForMinumumReinforcing = value; }


        public RebarCoverSlab()
        {
           
        }


       
    }
}
