/*
 * Exposes a runtime-managed SoundPlayer object to C#: the static constructor resolves its class,
 * field and method handles once, and every member then uses those handles to read or write the
 * audio-source field, construct the object or call Play in the native runtime, rethrowing any
 * native exception.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;

namespace CriwareExtensions
{
    public class SoundPlayer : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr_criAtomSource;
        private static readonly IntPtr NativeMethodInfoPtr_ctor;
        private static readonly IntPtr NativeMethodInfoPtr_Play;

        static SoundPlayer()
        {
            Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr = IL2CPP.GetIl2CppClass("CriwareExtensions.dll", "CriwareExtensions", "SoundPlayer");
            // The class is initialized before its field and method handles are looked up.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr);
            NativeFieldInfoPtr_criAtomSource = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr, "_criAtomSource");
            NativeMethodInfoPtr_ctor = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr, 100663310);
            NativeMethodInfoPtr_Play = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr, 100663311);
        }

        public unsafe CriWare.CriAtomSource _criAtomSource
        {
            get
            {
                // The field's address is the object's base pointer plus the field offset; a zero
                // pointer gives null, otherwise a new wrapper is created on each read.
                IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_criAtomSource);
                IntPtr value = *(IntPtr*)fieldAddress;
                if (value == IntPtr.Zero)
                {
                    return null;
                }
                return new CriWare.CriAtomSource(value);
            }
            set
            {
                IntPtr self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The write goes through the GC write barrier so the collector sees the new
                // reference.
                IL2CPP.il2cpp_gc_wbarrier_set_field(self, self + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_criAtomSource), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public SoundPlayer(IntPtr pointer) : base(pointer)
        {
        }

        [CallerCount(152)]
        public unsafe SoundPlayer(CriWare.CriAtomSource criAtomSource)
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SoundPlayer>.NativeClassPtr))
        {
            IntPtr exception = IntPtr.Zero;
            IntPtr* args = stackalloc IntPtr[1];
            args[0] = IL2CPP.Il2CppObjectBaseToPtr(criAtomSource);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ctor, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(48)]
        public unsafe void Play(SoundData soundData)
        {
            // The result is discarded; the call only makes a null instance throw before any work
            // is done.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exception = IntPtr.Zero;
            IntPtr* args = stackalloc IntPtr[1];
            // soundData is passed as a pointer to its unboxed data, not as an object reference.
            args[0] = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(soundData));
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Play, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }
    }
}
