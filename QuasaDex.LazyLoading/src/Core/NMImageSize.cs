namespace QuasaDex.LazyLoading.Core
{
    /// <summary>
    /// The size, in pixels, an image is wanted at.
    /// </summary>
    public struct NMImageSize
    {
        public NMImageSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}
