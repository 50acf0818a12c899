// Stand-ins for outside assets that can't be had here: the EZ_Pooling pool manager,
// the effects asset's EffectSettings and an ad network's banner, which serves no ad.
using UnityEngine;

namespace EZ_Pooling
{
	public static class EZ_PoolManager
	{
		public static void Despawn(Transform t) => t.gameObject.SetActive(false);
	}
}

public class EffectSettings : MonoBehaviour
{
	public bool IsVisible = true;
}

public class AdBanner
{
	public bool shown;
	public void Show() => shown = true;
}
