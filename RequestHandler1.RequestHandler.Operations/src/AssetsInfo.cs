/*
 * Holds one parsed asset: a numeric type code and its text.
 */
namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsInfo
    {
        public int AssetsType { get; set; }
        public string AssetsMark { get; set; }
    }
}
