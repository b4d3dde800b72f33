namespace CheReAd
{
    // объект для записи ошибок
    class ErrorRegister
    {
    }
}
