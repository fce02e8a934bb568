namespace MFI_CS2
{
    // Mfi_cs2 のデータ入力表（DataGridView そのもの）
    class DataGridViewEx : System.Windows.Forms.DataGridView
    {
    }
}
