using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CoreTests
{
	[Fact]
	public void TappingAHotspotMovesToItsViewAndBackGoesHome()
	{
		Scene.New();
		CamManager view = Scene.Add<CamManager>("_Cam_Table");
		view.isRootCam = true;
		Scene.Start(view);
		Scene.Tap(view.camTarget);
		Assert.Equal(new List<CamManager> { view }, Scene.gm.camManagersList);
		Assert.True(Scene.gm.inputEnabled);
		Scene.gm.RewindCam();
		Engine.Run(1f);
		Assert.Empty(Scene.gm.camManagersList);
	}
}
