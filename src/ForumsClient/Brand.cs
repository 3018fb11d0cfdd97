namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// A forums brand, such as MSDN or TechNet.
    /// </summary>
    public class Brand
    {
        public string BrandName { get; set; }

        public override string ToString()
        {
            return this.BrandName;
        }
    }
}
