namespace UniLua
{ 
    //
    //注册的函数类型
    //
    public delegate int CSharpFunctionDelegate(ILuaState state);

    //
    //确认是否打开文件
    //
    public delegate bool FileReadableHook(string fileName);
}
