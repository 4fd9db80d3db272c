// Stand-in for the NGUI plug-in (see README: stubs/NGUI).
public static class NGUITools { }
