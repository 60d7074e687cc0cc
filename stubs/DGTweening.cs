// Stand-in for the DOTween library (DG.Tweening), which can't be had here: the scripts import its
// namespace but call nothing of it.
namespace DG.Tweening { }
