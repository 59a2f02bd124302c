/*
 * An address as written in a document, and its absolute online address.
 */
namespace Mini.Model.BaseModels
{
    public class LinkBaseModel
    {
        public string BaseLink { get; set; }
        public string OnlineLink { get; set; }
    }
}
