/*
 * Checks SoundPlayer against the stubbed runtime: the constructor stores the source in the native
 * object, the field setter replaces or clears it, and Play records its call or fails.
 */
using System;
using CriWare;
using CriwareExtensions;
using Il2CppInterop.Runtime;
using Xunit;

public class SoundPlayerTests
{
    private static CriAtomSource NewSource() => new CriAtomSource(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("CriMw.CriWare.Runtime.dll", "CriWare", "CriAtomSource")));

    [Fact]
    public void CreatesOverSource()
    {
        CriAtomSource source = NewSource();
        // Rewrapping the first player's raw pointer shows that the source is kept in native
        // memory, not in the managed wrapper.
        Assert.Equal(source.Pointer, new SoundPlayer(new SoundPlayer(source).Pointer)._criAtomSource.Pointer);
    }

    [Fact]
    public void ReplacesSource()
    {
        SoundPlayer player = new SoundPlayer(NewSource());
        CriAtomSource other = NewSource();
        player._criAtomSource = other;
        Assert.Equal(other.Pointer, player._criAtomSource.Pointer);
        player._criAtomSource = null;
        Assert.Null(player._criAtomSource);
    }

    [Fact]
    public void PlaysOnSource()
    {
        CriAtomSource source = NewSource();
        SoundData sound = new SoundData();
        new SoundPlayer(source).Play(sound);
        // The recorded sound is expected as the unboxed address, which is the SoundData object
        // pointer plus its header.
        Assert.Contains((source.Pointer, IL2CPP.il2cpp_object_unbox(sound.Pointer)), IL2CPP.Played);
    }

    [Fact]
    public void PlayFailures()
    {
        Assert.Throws<NullReferenceException>(() => new SoundPlayer(NewSource()).Play(null));
        Assert.Throws<Il2CppException>(() => new SoundPlayer(null).Play(new SoundData()));
    }
}
