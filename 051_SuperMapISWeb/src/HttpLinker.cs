/*
 * Provides a Linker for HTTP URLs, built through its static Create factory; the constructors
 * themselves are protected.
 */
namespace SuperMap.IS.Web
{
    /// <summary>
    /// HTTP Linker, responsible for communication issues
    /// </summary>
    internal class HttpLinker:Linker
    {
        protected HttpLinker()
            : base()
        {
        }

        protected HttpLinker(string url)
            : base(url)
        {
        }

        /// <summary>
        /// Marked new, this hides Linker.Create, so a call made through the Linker type still runs
        /// the base factory.
        /// </summary>
        public static new Linker Create(string url)
        {
            return new HttpLinker(url);
        }
    }
}
