// Stand-in for DOTween: the scripts use the namespace and call nothing in it.
namespace DG.Tweening {
}
