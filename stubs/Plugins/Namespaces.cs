// Stand-in for the DOTween (DG.Tweening) and CnControls plugins: empty namespaces, only so pickitem.cs's imports compile.
namespace DG.Tweening
{
}

namespace CnControls
{
}
