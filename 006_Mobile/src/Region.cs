namespace Mobile
{
    /// <summary>
    /// A state or province: its postal code (e.g. "ON") and its name.
    /// </summary>
    public class Region
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
