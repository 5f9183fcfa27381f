namespace PelbeBex
{
    /// <summary>
    /// 現在のエコーをユーザーエコーに名前を付けて保存するダイアログ
    /// The echo lives at +0x5000 in the same slot; 24577 selects it and its write command is 0x7002.
    /// </summary>
    public class FormEchoMemorize : FormSceneMemorize
    {
        public FormEchoMemorize() : base(true)
        {
        }
    }
}
