/*
 * Holds an online address and a root online address, both strings.
 */
namespace Mini.Model
{
    public class OnlineLinkOfLocalLinkModel
    {
        public string OnlineLink { get; set; }
        public string RootOnlineLink { get; set; }
    }
}
