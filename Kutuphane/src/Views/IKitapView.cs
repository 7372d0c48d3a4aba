/*
 * Empty view contract; implementers provide no members.
 */
namespace Kutuphane.Views
{
    public interface IKitapView
    {
    }
}
