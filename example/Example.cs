/*
 * Plays two new SoundData objects through a SoundPlayer over a freshly allocated CriAtomSource,
 * then prints IL2CPP.Played one entry per line.
 */
#:project ../src/CriwareExtensions.csproj
using CriwareExtensions;
using Il2CppInterop.Runtime;

SoundPlayer player = new SoundPlayer(new CriWare.CriAtomSource(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("CriMw.CriWare.Runtime.dll", "CriWare", "CriAtomSource"))));
player.Play(new SoundData());
player.Play(new SoundData());
Console.WriteLine(string.Join("\n", IL2CPP.Played));
