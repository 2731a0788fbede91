namespace HyperServer
{
    /// <summary>
    /// 服务器运行时的授权状态；没有授权文件时保持默认值（试用版）
    /// </summary>
    public static class HyperServerProfile
    {
        public static class ActivationState
        {
            public enum ActivationState_Why
            {
                Trial,
                FreeEdition
            }

            /// <summary>
            /// Starts as Trial; being public static, any code may change it.
            /// </summary>
            public static ActivationState_Why State = ActivationState_Why.Trial;
            public static bool OneDLP_IA = false;
        }
    }
}
