/*
 * Drives a Fight host through typed commands and checks the fight rules by reading the scripts'
 * statics, the fighters' positions and their last animation clips. The Fight built for each test
 * resets every static and seeds Random with 1, so each run repeats exactly. The helper methods
 * chain commands: Charge holds ButtonC until ki passes a bound, BecomeForm charges and then
 * presses ButtonW, and KickTheOpponentDown and HandOverToTheNextOpponent send foot hits until the
 * next opponent takes over. Parallel runs are turned off because every fight shares the same
 * statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FightTests
{
    /// <summary>
    /// xUnit makes a new FightTests for each test, so this initializer gives every test a fresh
    /// scene; the expected numbers below hold for seed 1.
    /// </summary>
    Fight fight = new Fight(1);

    /// <summary>
    /// The form-1 fighter, which Fight places at x -10 on the plane z -10.
    /// </summary>
    GameObject player => fight.players[0];

    static float X(GameObject fighter) => fighter.transform.position.x;

    /// <summary>
    /// Gives null until the fighter's Animation has been asked for a clip.
    /// </summary>
    static string Clip(GameObject fighter) => fighter.GetComponent<Animation>().playing;

    void Charge(int ki)
    {
        // Each ButtonC command is one frame. The 3000 cap ends the loop if ki stops rising, so the
        // later asserts fail and the test does not hang.
        for (int frame = 0; frame < 3000 && game.ki <= ki; frame++)
        {
            fight.Play("ButtonC");
        }
    }

    void BecomeForm(int form)
    {
        // With form 1 the bound is 0, so a single press is enough; form 2 charges past 500 and
        // form 3 past 1000, the two thresholds on game.ki.
        Charge(500 * form - 500);
        fight.Play("ButtonW");
        fight.Play("wait 100");
    }

    void KickTheOpponentDown()
    {
        // Thirty foot hits, one frame apart; each goes to whichever opponent is on the plane at
        // that moment.
        for (int kick = 0; kick < 30; kick++)
        {
            fight.Play("hit enemy Bip01 R Foot_end");
            fight.Play("wait 1");
        }
    }

    /// <summary>
    /// Kicks the opponent down and lets the next one come in. Gives the bar's spent count at which
    /// the newcomer is full, read once the defeated one has stopped spending.
    /// </summary>
    float HandOverToTheNextOpponent()
    {
        KickTheOpponentDown();
        // This is read right after the kicks and before the 122 frames in which the next opponent
        // comes in.
        float spent = barravida2.vida9;
        fight.Play("wait 122");
        return spent;
    }

    [Fact]
    public void ExampleFightPlaysEveryCommand()
    {
        // fight.txt is read from the build output folder; its last line must be the unknown
        // command "jump" and every other line a valid command.
        string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "fight.txt"));
        string[] answers = lines.Select(fight.Play).ToArray();

        // A status line starts with "form ", while a rejected command starts with "unknown
        // command".
        Assert.All(answers.SkipLast(1), answer => Assert.StartsWith("form ", answer));
        Assert.Equal("unknown command: jump", answers.Last());
        Assert.Contains(answers, answer => answer.Contains("made FireBeamMobile(Clone)"));
        Assert.Contains(answers, answer => answer.Contains("camera camara3"));
        Assert.Equal(2, game.sayayin);
    }

    [Fact]
    public void MovingStepsAFrameAndStopsShortOfTheOpponentAndAtTheBack()
    {
        // After 61 idle frames the player must still stand at its start, x -10.
        fight.Play("wait 61");
        float x = X(player);
        Assert.Equal(-10, x);
        fight.Play("der 5");
        // Five frames to the right move the player 3 units, 0.6 a frame, checked to three
        // decimals.
        Assert.Equal(x + 3, X(player), 3);
        fight.Play("izq 5");
        Assert.Equal(x, X(player), 3);

        fight.Play("der 15");
        float gap = X(fight.opponents[0]) - X(player);
        // Fifteen more frames to the right stop the player 0.9 to 1.5 short of the opponent; three
        // frames back widen the gap by 1.8, and five forward close only that much.
        Assert.InRange(gap, 0.9f, 1.5f);
        fight.Play("izq 3");
        Assert.Equal(gap + 1.8f, X(fight.opponents[0]) - X(player), 3);
        fight.Play("der 5");
        Assert.Equal(gap, X(fight.opponents[0]) - X(player), 3);

        // At 0.6 a frame, 600 frames would carry the player far past -260, so the range checks
        // that it stops at a back bound there.
        fight.Play("izq 600");
        Assert.InRange(X(player), -260.6f, -260f);
    }

    [Fact]
    public void PunchHoldsThePlayerForItsTime()
    {
        fight.Play("wait 61");
        // The punch holds the player through 41 frames and releases it within the next 5.
        fight.Play("ButtonB");
        Assert.Equal("goku.qc_skeleton|combo_1", Clip(player));
        float x = X(player);
        fight.Play("izq 40");
        Assert.Equal(x, X(player));
        fight.Play("izq 5");
        Assert.True(X(player) < x);
    }

    [Fact]
    public void SwordComboSwingsTheSword()
    {
        // Play clears the copy list first, so "made" shows only what this press created.
        Assert.Contains("made sespada(Clone)", fight.Play("ButtonD"));
        Assert.Equal("goku.qc_skeleton|combo_2", Clip(player));
    }

    [Fact]
    public void BlockStopsHandHitsForASecond()
    {
        // A hit on frame 1 and one on frame 51 of the block cost nothing; one on frame 63 costs 5,
        // and the bar follows game.vida.
        fight.Play("ButtonE");
        fight.Play("hit player mano1");
        Assert.Equal(300, game.vida);
        fight.Play("wait 50");
        fight.Play("hit player mano1");
        Assert.Equal(300, game.vida);
        fight.Play("wait 12");
        fight.Play("hit player mano1");
        Assert.Equal(295, game.vida);
        Assert.Equal(295, barravida2.vida);
    }

    [Fact]
    public void BeamFiresHalfASecondInForFiftyEnergy()
    {
        // Energy is still 256 after 29 frames; within the next 4 the beam appears and 50 is spent.
        fight.Play("ButtonF");
        fight.Play("wait 28");
        Assert.Equal(256, game.poder);
        Assert.Contains("made FireBeamMobile(Clone)", fight.Play("wait 4"));
        Assert.Equal(206, game.poder);
        Assert.Equal(206, barravida2.vida3);
    }

    [Fact]
    public void BeamNeedsMoreThanFiftyEnergy()
    {
        // Five beams at 50 each bring 256 down to 6.
        for (int beam = 0; beam < 5; beam++)
        {
            fight.Play("ButtonF");
            fight.Play("wait 125");
        }
        Assert.Equal(6, game.poder);
        fight.Play("ButtonF");
        Assert.Equal("Low Energy for this Attack", game.mensaje);
        Assert.DoesNotContain("FireBeamMobile", fight.Play("wait 40"));
    }

    [Fact]
    public void BeamCutShortByAHitFiresAgainOnTheNextPressInEveryForm()
    {
        for (int form = 1; form <= 3; form++)
        {
            BecomeForm(form);
            fight.Play("ButtonF");
            fight.Play("wait 35");
            fight.Play("hit player mano1");
            fight.Play("wait 30");

            fight.Play("ButtonF");
            fight.Play("wait 28");
            Assert.Equal(206, game.poder);
            Assert.Contains("made FireBeamMobile(Clone)", fight.Play("wait 4"));
            Assert.Equal(156, game.poder);
            fight.Play("wait 100");
        }
    }

    [Fact]
    public void SpecialNeedsMoreThanItsCostInEveryForm()
    {
        for (int form = 1; form <= 3; form++)
        {
            BecomeForm(form);
            // Beams are fired while energy is above 150: 256, 206, 156, down to 106, which is less
            // than the special's 150.
            for (int beam = 0; beam < 10 && game.poder > 150; beam++)
            {
                fight.Play("ButtonF");
                fight.Play("wait 125");
            }
            Assert.Equal(106, game.poder);
            // Holding A for 200 frames brings no close camera, and energy stays at 106 for 140
            // frames after.
            Assert.DoesNotContain("camera camara3", fight.Play("ButtonA 200"));
            Assert.Equal("Low Energy for this Attack", game.mensaje);
            fight.Play("wait 140");
            Assert.Equal(106, game.poder);
        }
    }

    [Fact]
    public void SpecialSpendsEnergyAndHurtsTheOpponentAtItsPeak()
    {
        // The camera switches on the frame of the press; energy is still 256 at frame 81 and is
        // down 150 by frame 91, when the opponent has lost 50 and col.caida is set.
        Assert.Contains("camera camara3", fight.Play("ButtonA"));
        fight.Play("wait 80");
        Assert.Equal(256, game.poder);
        Assert.False(col.caida);
        fight.Play("wait 10");
        Assert.Equal(106, game.poder);
        Assert.Equal(106, barravida2.vida3);
        Assert.Equal(50, barravida2.vida2);
        Assert.True(col.caida);
    }

    [Fact]
    public void ChargeRefillsEnergyToFullAndCountsKi()
    {
        // After one beam, at 206, thirty frames of charging add 30; the next thirty stop at 256,
        // while ki goes on counting to 60.
        fight.Play("ButtonF");
        fight.Play("wait 125");
        fight.Play("ButtonC 30");
        Assert.Equal(236, game.poder);
        Assert.Equal(236, barravida2.vida3);
        Assert.Equal(30, game.ki);
        fight.Play("ButtonC 30");
        Assert.Equal(256, game.poder);
        Assert.Equal(60, game.ki);
    }

    [Fact]
    public void FormChangesPastFiveHundredAndPastAThousandKi()
    {
        // One ki a frame leaves ki at exactly 500, which is not past 500, so the form stays 1
        // until one more charge frame.
        Charge(499);
        fight.Play("ButtonW");
        Assert.Equal(1, game.sayayin);

        fight.Play("ButtonC");
        float x = X(player);
        // The form change spawns sevo and hands the player's x to controlador2; 60 frames later
        // the form-2 fighter stands on the plane at that x.
        Assert.Contains("made sevo(Clone)", fight.Play("ButtonW"));
        Assert.Equal(2, game.sayayin);
        Assert.Equal(x, controlador2.x);
        fight.Play("wait 60");
        Assert.False(Fight.OnPlane(player));
        Assert.True(Fight.OnPlane(fight.players[1]));
        Assert.Equal(x, X(fight.players[1]));

        Charge(1000);
        x = X(fight.players[1]);
        fight.Play("ButtonW");
        Assert.Equal(3, game.sayayin);
        fight.Play("wait 60");
        Assert.True(Fight.OnPlane(fight.players[2]));
        Assert.Equal(x, X(fight.players[2]));
        Assert.Equal(game.xw, game3.xw);
    }

    [Fact]
    public void HitsTakeHealthAndABeamKnocksDownAndPushesBack()
    {
        // A hand hit plays the hit clip, and a foot hit also costs 5, taking 300 to 290.
        fight.Play("hit player mano1");
        Assert.Equal("goku.qc_skeleton|combo_1_hit", Clip(player));
        fight.Play("hit player pie");
        Assert.Equal(290, game.vida);

        float x = X(player);
        // The opponent's beam costs 20, starts the push clip, ignores a hand hit during the push,
        // and carries the player more than 30 back within 60 frames.
        fight.Play("hit player RedPlasmaGunMobile(Clone)");
        Assert.Equal(270, game.vida);
        Assert.Equal(270, barravida2.vida);
        Assert.Equal("goku.qc_skeleton|ref_beam_push", Clip(player));
        fight.Play("hit player mano1");
        Assert.Equal(270, game.vida);
        fight.Play("wait 60");
        Assert.True(X(player) < x - 30);
    }

    [Fact]
    public void OpponentActsByItselfAndItsSpecialKnocksThePlayerDown()
    {
        float x = X(fight.opponents[0]), spent = 0;
        // The loop stops on the frame the opponent's special flag rises, keeping the spent count
        // from just before it; the special costs 150.
        for (int frame = 0; frame < 3000 && !enemy.pespecial; frame++)
        {
            spent = barravida2.vida9;
            fight.Play("wait 1");
        }
        Assert.NotEqual(x, X(fight.opponents[0]));
        Assert.Equal(spent + 150, barravida2.vida9);
        fight.Play("wait 1");
        Assert.Equal(275, game.vida);
        Assert.Equal("goku.qc_skeleton|lay_ground_recover", Clip(player));
    }

    [Fact]
    public void DefeatPlaysTheFallAndLoadsSceneThreeAfterASecond()
    {
        // Sixty hand hits at 5 each would take the full 300. The fall clip shows after one frame,
        // the announcement by frame 32, and the request for scene 3 only after frame 32, by frame
        // 62.
        for (int hit = 0; hit < 60; hit++)
        {
            fight.Play("hit player mano1");
        }
        fight.Play("wait 1");
        Assert.Equal("goku.qc_skeleton|die_backwards", Clip(player));
        Assert.False(game.anuncio);
        fight.Play("wait 31");
        Assert.True(game.anuncio);
        Assert.Equal(-1, SceneManager.requested);
        fight.Play("wait 30");
        Assert.Equal(3, SceneManager.requested);
    }

    [Fact]
    public void OpponentTakesHandKickAndBeamHitsByForm()
    {
        for (int form = 1; form <= 3; form++)
        {
            BecomeForm(form);
            Assert.Equal(form, game.sayayin);

            float lost = barravida2.vida2;
            fight.Play("hit enemy FireBeamMobile(Clone)");
            // In form f a beam takes 10 × f and a kick takes 10.
            Assert.Equal(lost + 10 * form, barravida2.vida2);
            fight.Play("wait 130");

            lost = barravida2.vida2;
            fight.Play("hit enemy Bip01 R Foot_end");
            fight.Play("wait 1");
            Assert.Equal(lost + 10, barravida2.vida2);
            fight.Play("wait 61");

            lost = barravida2.vida2;
            // Hand hits are repeated with no frames between them until one lands, because the
            // opponent may block.
            while (barravida2.vida2 == lost)
            {
                fight.Play("hit enemy Bip01 L Hand");
            }
            // A landed hand hit takes 2 << (f - 1): 2, 4 and 8 for forms 1 to 3.
            Assert.Equal(lost + (2 << form - 1), barravida2.vida2);
        }
    }

    [Fact]
    public void OpponentsSpendOnlyTheEnergyTheyHaveAndKeepEachBeamTillTheNextOrFiveSeconds()
    {
        // Each round: a walk up to the opponent and a step back out of its range, a beam hit and
        // the push back it starts, two hand hits to block; one command a step, each step checked.
        string[] round = Enumerable.Repeat("der", 100).Concat(Enumerable.Repeat("izq", 30)).Append("hit enemy FireBeamMobile(Clone)").Concat(Enumerable.Repeat("wait 1", 130))
            .Concat(new[] { "hit enemy Bip01 L Hand", "hit enemy Bip01 L Hand" }).Concat(Enumerable.Repeat("wait 1", 20)).ToArray();
        string[] beamNames = { "RedPlasmaGunMobile(Clone)", "ElectricBeam(Clone)" };
        float spentBefore = 0;
        for (int enemigo = 1; enemigo <= 2; enemigo++)
        {
            // Each beam copy is recorded with the step at which it appeared.
            var beams = new List<(GameObject beam, int step)>();
            for (int step = 0; step < round.Length * 14; step++)
            {
                fight.Play(round[step % round.Length]);
                beams.AddRange(UnityEngine.Object.copies.Where(copy => copy.name == beamNames[enemigo - 1]).Select(beam => (beam, step)));

                // vida9 adds up across opponents, so subtracting what earlier ones spent bounds
                // this opponent alone to 256.
                Assert.InRange(barravida2.vida9 - spentBefore, 0, 256);
                // Only the newest beam may stay active, and it must stay active for 290 steps
                // after it appears.
                Assert.All(beams.SkipLast(1), older => Assert.False(older.beam.activeSelf));
                if (beams.Count > 0 && step - beams.Last().step < 290)
                {
                    Assert.True(beams.Last().beam.activeSelf);
                }
            }
            Assert.True(beams.Count > 1);
            spentBefore = HandOverToTheNextOpponent();
        }
        // Two defeats bring in opponent 3.
        Assert.Equal(3, game.enemigo);
    }

    [Fact]
    public void OpponentBlocksAHandHitForFiveEnergyOrTakesIt()
    {
        // The spent count at which the current opponent has full energy; it is 0 for the first.
        float full = 0;
        for (int enemigo = 1; enemigo <= 2; enemigo++)
        {
            // Kicked every second, the opponent makes no move and keeps its full energy for over
            // five seconds; the next block is then refilled at once, up to full.
            for (int kick = 0; kick < 6; kick++)
            {
                fight.Play("hit enemy Bip01 R Foot_end");
                fight.Play("wait 61");
            }
            Assert.Equal(full, barravida2.vida9);
            // Hand hits continue until one is blocked; one frame later the spent count is back at
            // full.
            while (barravida2.vida9 == full)
            {
                fight.Play("hit enemy Bip01 L Hand");
            }
            fight.Play("wait 1");
            Assert.Equal(full, barravida2.vida9);

            int blocked = 0;
            for (int hit = 0; hit < 10; hit++)
            {
                float lost = barravida2.vida2, spent = barravida2.vida9;
                fight.Play("hit enemy Bip01 L Hand");
                // A blocked hit costs 5 energy and no health, while a landed one costs 2 health
                // and no energy; the range requires at least one of each.
                if (barravida2.vida2 == lost)
                {
                    Assert.Equal(spent + 5, barravida2.vida9);
                    blocked++;
                }
                else
                {
                    Assert.Equal((lost + 2, spent), (barravida2.vida2, barravida2.vida9));
                }
                fight.Play("wait 100");
            }
            Assert.InRange(blocked, 1, 9);
            full = HandOverToTheNextOpponent();
        }
    }

    [Fact]
    public void DefeatedOpponentsHandOverToTheNext()
    {
        for (int enemigo = 1; enemigo <= 2; enemigo++)
        {
            KickTheOpponentDown();
            // 121 frames after the last kick the next opponent is counted, and scene 6, then 8, is
            // requested.
            fight.Play("wait 121");
            Assert.Equal(enemigo + 1, game.enemigo);
            Assert.Equal(enemigo == 1 ? 6 : 8, SceneManager.requested);
            float xe = game.xe;
            fight.Play("wait 1");
            Assert.False(Fight.OnPlane(fight.opponents[enemigo - 1]));
            if (enemigo == 1)
            {
                Assert.True(Fight.OnPlane(fight.opponents[1]));
                // The newcomer steps onto the plane within 0.2 to the left of the last x the
                // defeated opponent published.
                Assert.InRange(X(fight.opponents[1]), xe - 0.2f, xe);
            }
        }
    }

    [Fact]
    public void LevelHoldersFollowTheirFighters()
    {
        // After one frame the level holders show their fighters' start x: -10 for the player and
        // 10 for the opponents.
        fight.Play("wait 1");
        Assert.Equal(10, game3.xe);
        Assert.Equal(-10, game4.xw);
        Assert.Equal(10, game4.xe);
    }
}
