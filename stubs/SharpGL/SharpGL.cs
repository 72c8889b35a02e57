// Stand-in for SharpGL's enums (outside library; renderer not rebuilt): only the values that
// the designer sets on the 3D view.
namespace SharpGL
{
    public enum RenderContextType { DIBSection, NativeWindow, HiddenWindow, FBO }

    public enum RenderTrigger { TimerBased, Manual }
}

namespace SharpGL.Version
{
    public enum OpenGLVersion { OpenGL2_1, OpenGL3_3, OpenGL4_4 }
}
