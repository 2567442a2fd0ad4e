/*
 * Loads the MainGame scene, drives it frame by frame with Game.Play, and checks positions, spawned
 * and destroyed objects, and GUI boxes. Every test calls Game.Load first. The frame counts expose
 * movement rates: twelve held frames move the player one unit.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Walking and the camera, traffic, the ninja star, the sanity bar and the nudge.
public class WorldTests
{
    [Fact]
    public void WalkingMovesAndFlipsThePlayerAndTheCameraFollowsOffScreen()
    {
        Game.Load("MainGame");
        Transform player = Game.Find("Player");
        // Twelve frames of W raise y by one, so the player starts at y = 0.5, and S brings him
        // back there.
        Game.Play("W 12");
        Assert.Equal(1.5f, player.position.y, 3);
        Game.Play("S 12");
        Assert.Equal(0.5f, player.position.y, 3);
        Game.Play("A 12");
        Assert.Equal(-1f, player.position.x, 3);
        // Walking left mirrors the sprite through a negative x scale.
        Assert.Equal(-1f, player.localScale.x);
        // Right past the screen's edge at x = 8.89: the camera moves one screen, once.
        Game.Play("D 132");
        // From x = -1, 132 frames at one unit per 12 frames reach x = 10.
        Assert.Equal(10f, player.position.x, 3);
        Assert.Equal(1f, player.localScale.x);
        // The expected camera x is 1920/1080 × 10 ≈ 17.78, twice the 8.89 edge.
        Assert.Equal(1920f / 1080 * 10, Game.Find("Main Camera").position.x, 3);
    }

    [Fact]
    public void ACarTouchingThePlayerSendsHimBack()
    {
        Game.Load("MainGame");
        // No car exists in the first 60 frames.
        Game.Play("60");
        Assert.Empty(Object.FindObjectsOfType<CarMove>());
        Game.Play("A 130");
        Transform player = Game.Find("Player");
        // The loop stops once y is exactly -3.7, where the car sends the player back, and caps the
        // wait at 1200 frames.
        for (int frame = 0; frame < 1200 && player.position.y != -3.7f; frame++)
        {
            // Down into the lane at y = -0.61, then wait there for a car.
            Game.Play(player.position.y > -0.6f ? "S" : "");
        }
        Assert.Equal(-11.22f, player.position.x);
        Assert.Equal(-3.7f, player.position.y);
    }

    [Fact]
    public void ACarSpawnedOnTheRightDrivesLeftAndIsRemoved()
    {
        Game.Load("MainGame");
        Game.Play("A 130");
        CarMove car = null;
        for (int frame = 0; frame < 1200 && car == null; frame++)
        {
            Game.Play("");
            // Right-bound cars are gone past x = 9.5.
            car = Array.Find(Object.FindObjectsOfType<CarMove>(), spawned => spawned.transform.position.x > 9.6f);
        }
        float x = car.transform.position.x;
        Game.Play("6");
        // Six frames move a car two units.
        Assert.Equal(x - 2, car.transform.position.x, 3);
        Game.Play("90");
        Assert.DoesNotContain(car, Object.FindObjectsOfType<CarMove>());
    }

    [Fact]
    public void ANinjaStarFliesFromFirePointAndDestroysTheEnemy()
    {
        Game.Load("MainGame");
        Game.Play("Space");
        Transform star = Game.Find("ninjaStar(Clone)");
        // The star starts one unit ahead of the player and moves 0.25 units per frame: 6 frames
        // add 1.5.
        Assert.Equal(1f, star.position.x);
        Game.Play("6");
        Assert.Equal(2.5f, star.position.x, 3);
        Game.Play("30");
        Assert.Null(Game.Find("Enemy"));
        Assert.Null(Game.Find("ninjaStar(Clone)"));
        Assert.NotNull(Game.Find("enemyDeathEffect(Clone)"));
        Assert.NotNull(Game.Find("impactEffect(Clone)"));
    }

    [Fact]
    public void ANinjaStarFliesLeftWhenThePlayerFacesLeft()
    {
        Game.Load("MainGame");
        Game.Play("A");
        Game.Play("Space");
        Transform star = Game.Find("ninjaStar(Clone)");
        float x = star.position.x;
        Assert.Equal(Game.Find("Player").position.x - 1, x, 3);
        Game.Play("6");
        Assert.Equal(x - 1.5f, star.position.x, 3);
    }

    [Fact]
    public void TheSanityBarShowsAFullBoxOverThePlayer()
    {
        Game.Load("MainGame");
        Game.Play("30");
        (Rect position, string text) = Assert.Single(GUI.boxes);
        Assert.Equal("10/10", text);
        // 960 is half of the 1920-wide screen.
        Assert.Equal(960f, position.x, 3);
        Assert.Equal(486f, position.y, 3);
    }

    [Fact]
    public void HeldLeftArrowNudgesItsObjectLeft()
    {
        Game.Load("MainGame");
        Transform go = Object.FindObjectOfType<moving>().go.transform;
        float x = go.position.x;
        Game.Play("LeftArrow 60");
        // Sixty held frames move the object one unit.
        Assert.Equal(x - 1, go.position.x, 3);
    }
}
