namespace PelbeBex
{
    /// <summary>
    /// 現在のエコーをユーザーエコーに名前を付けて保存するダイアログ
    /// The echo lives at +0x5000 in the same slot; ECHO_TYPE selects it and its write command is WRITE_ECHO_CMD.
    /// </summary>
    public class FormEchoMemorize : FormSceneMemorize
    {
        public FormEchoMemorize() : base(true)
        {
        }
    }
}
