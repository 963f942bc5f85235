namespace TallaRen.Vesta.Common.BuilderXML.Model.Base
{
    public static class LineRootConfig
    {
        /// <summary>
        /// Day zero of the 16-bit day counts that stand for dates in the configuration bytes.
        /// The code fixes no date; 1 January 2000 is used (counts reach to 2089).
        /// </summary>
        public static DateTime StartDate { get; } = new(2000, 1, 1);
    }
}
