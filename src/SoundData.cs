/*
 * Wraps a native SoundData object: the static constructor looks up and initialises the class
 * pointer before any instance exists, and the parameterless constructor allocates a new object
 * from it.
 */
using System;
using Il2CppInterop.Runtime;

namespace CriwareExtensions
{
    public class SoundData : Il2CppSystem.Object
    {
        static SoundData()
        {
            Il2CppClassPointerStore<SoundData>.NativeClassPtr = IL2CPP.GetIl2CppClass("CriwareExtensions.dll", "CriwareExtensions", "SoundData");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SoundData>.NativeClassPtr);
        }

        public SoundData(IntPtr pointer) : base(pointer)
        {
        }

        public SoundData()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SoundData>.NativeClassPtr))
        {
        }
    }
}
