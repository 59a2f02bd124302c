/*
 * Page state, with Default as its only value, which SavePage sets.
 */
namespace Mini.Model
{
    public enum PageStatus
    {
        Default
    }
}
