// Plain stand-in of DOTween: the namespace that three scripts import and call nothing of.
namespace DG.Tweening {
}
