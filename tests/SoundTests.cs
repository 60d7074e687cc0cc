/*
 * Checks how the scene's SoundManager picks, swaps and restores background music, and how it mutes
 * and unmutes its audio sources. xUnit creates a new SoundTests for each test, so each one starts
 * from its own Scene.Build() and reads the chapter track again.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
    readonly SoundManager sound = Scene.Build().sound;
    /// <summary>
    /// Captured when the test object is built, so it still holds the clip after the first test sets
    /// level 0's entry to null.
    /// </summary>
    readonly AudioClip chapterTrack = LevelManger.Instance.levelInfors[0].level_bgfight;

    [Fact]
    public void BattleMusicIsTheChaptersTrackOrBgFight()
    {
        sound.PlayBgAudioClip();
        Assert.Same(chapterTrack, sound.bgAS.clip);
        Assert.True(sound.bgAS.isPlaying);

        // With no chapter selected (-1), the test expects the fallback clip bg_fight.
        DataManager.Instance.selectChapterI = -1;
        sound.PlayBgAudioClip();
        Assert.Same(sound.bg_fight, sound.bgAS.clip);

        DataManager.Instance.selectChapterI = 0;
        LevelManger.Instance.levelInfors[0].level_bgfight = null;
        // The clip is switched to chapterTrack first, so the assertion below can only pass if the
        // null level track makes the player fall back to bg_fight.
        sound.SetPlayBgAC(chapterTrack);
        sound.PlayBgAudioClip();
        Assert.Same(sound.bg_fight, sound.bgAS.clip);
    }

    [Fact]
    public void PetRoleMusicReturnsToTheTrackBefore()
    {
        sound.PlayBgAudioClip();
        sound.SetPlayPetRoleAudio(true);
        Assert.Same(sound.bg_PetRole, sound.bgAS.clip);
        sound.SetPlayPetRoleAudio(false);
        Assert.Same(chapterTrack, sound.bgAS.clip);
    }

    [Fact]
    public void TemporaryBgAcRestoresAStoppedTrackStopped()
    {
        sound.SetPlayBgAC(chapterTrack);
        // Sequence: stop the track, save it, play something else, then restore. The restore must
        // bring back both the old clip and its stopped state.
        sound.SetPlayBgAC(false);
        sound.TemporaryBgAc(true);
        sound.SetPlayBgAC(sound.bg_fight);
        sound.TemporaryBgAc(false);
        Assert.Same(chapterTrack, sound.bgAS.clip);
        Assert.False(sound.bgAS.isPlaying);
    }

    [Fact]
    public void StopAndPlaySetEveryVolume()
    {
        // All six sources are expected to go to volume 0 together and come back to 1 together.
        AudioSource[] sources = { sound.bgAS, sound.effectAS, sound.speakAS, sound.loopAS, sound.teachAs, sound.manSpeakAs };
        sound.SetAllSoundStop();
        Assert.All(sources, s => Assert.Equal(0, s.volume));
        Assert.False(sound.beAllSoundPlay);
        sound.SetAllSoundPlay();
        Assert.All(sources, s => Assert.Equal(1, s.volume));
        Assert.True(sound.beAllSoundPlay);
    }

    [Fact]
    public void NullSpeechLeavesTheCurrentOnePlaying()
    {
        sound.SetManSpeakAC(chapterTrack);
        // A null clip must not replace or stop the speech that is already playing.
        sound.SetManSpeakAC(null);
        Assert.Same(chapterTrack, sound.manSpeakAs.clip);
        Assert.True(sound.manSpeakAs.isPlaying);
    }
}
