namespace WindowsApplication2
{
    partial class Form1
    {
    }
}
