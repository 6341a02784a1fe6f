using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class OlderSettingsTests : EngineTest
    {
        [Fact]
        public void ScreenFillsItsControlsAfterItsStartFrames()
        {
            GameSettings.Instance.layTime = 20;
            Scenes.Load("menu");

            Frames(1);
            Assert.True(GameObject.Find("LoadingPanel").activeSelf);
            Assert.True(GameObject.Find("GenesPanel").activeSelf);
            Frames(2);

            Assert.Equal(20, Find<Slider>("layTime").value);
            Assert.True(GameObject.Find("ParameterPanel").activeSelf);
            Assert.False(GameObject.Find("GenesPanel").activeSelf);
            Assert.False(GameObject.Find("LoadingPanel").activeSelf);
        }
    }
}
