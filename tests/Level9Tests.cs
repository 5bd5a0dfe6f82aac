using UnityEngine;
using Xunit;

public class Level9Tests : Game
{
    [Fact]
    public void StopFreezesTheTruckAndATiltTipsItsStone()
    {
        var truck = Play(1).Truck;
        Engine.Run(0.1f);
        var level = truck.GetComponent<Level1>();
        truck.SendMessage("OnTriggerEnter", Program.Trigger("stop1"));
        Engine.Run(0.02f);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.True(level.hand.activeSelf);
        Assert.True(level.cube2.activeSelf);
        Assert.False(level.ston1.activeSelf);

        level.dumper_slider.value = -30;
        Engine.Run(0.02f);
        // For a pure x rotation, x is the sine of half the angle. So below -0.2 means a tilt of
        // more than about 23 degrees.
        Assert.True(level.Dumper_Trolly.transform.localRotation.x < -0.2f);
        Assert.True(level.ston1.activeSelf);
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(level.hand.activeSelf);
        // After 16 s the dumper slider has gone back to 0.
        Engine.Run(16f);
        Assert.Equal(0, level.dumper_slider.value);
    }

    [Fact]
    public void TiltBeforeAStopTipsThereAndTheLastStopShowsWin()
    {
        var truck = Play(9).Truck;
        Engine.Run(0.1f);
        var level = truck.GetComponent<Level9>();
        Assert.Null(truck.GetComponent<Level1>());
        // Tilting away from any stop tips nothing. The stone tips when stop3 is entered while
        // still tilted.
        level.dumper_slider.value = -30;
        Engine.Run(0.1f);
        Assert.False(level.ston3.activeSelf);
        truck.SendMessage("OnTriggerEnter", Program.Trigger("stop3"));
        Engine.Run(0.02f);
        Assert.True(level.ston3.activeSelf);
        Assert.False(level.one.activeSelf);

        // No frame runs in between, so WIN is shown within the trigger call itself.
        truck.SendMessage("OnTriggerEnter", Program.Trigger("stop10"));
        Assert.True(level.WIN.activeSelf);
    }

    [Fact]
    public void CraneControlsReplaceTheVehicleCameraAfterMoreThanThreeSecondsAtThePoint()
    {
        var truck = Play(9).Truck;
        Engine.Run(0.1f);
        var level = truck.GetComponent<Level9>();
        var point = Program.Trigger("point");
        // 152 frames of 0.02 s make 3.04 s. At frame 140 (2.8 s) the vehicle camera is still on.
        for (var frame = 0; frame < 152; frame++)
        {
            if (frame == 140)
            {
                Assert.False(level.camera.activeSelf);
                Assert.True(level.Rcc_camera.activeSelf);
            }
            truck.SendMessage("OnTriggerStay", point);
            Engine.Run(0.02f);
        }
        Assert.True(level.camera.activeSelf);
        Assert.False(level.Rcc_camera.activeSelf);
        Assert.False(level.playpanel.activeSelf);
        Assert.True(level.crane_slider1.activeSelf);
    }

    [Fact]
    public void DumperSliderZoneShowsTheTrolleySlider()
    {
        var truck = Play(9).Truck;
        Engine.Run(0.1f);
        truck.SendMessage("OnTriggerEnter", Program.Trigger("DumperSlider"));
        Assert.True(truck.GetComponent<Level9>().trollyslider.activeSelf);
    }
}
