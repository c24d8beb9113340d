// Stand-in for DOTween: the scripts call nothing in it.
namespace DG.Tweening {
}
