namespace DalteRia
{
    // The framework's ConnPwdOpt enum.
    public enum ConnPwdOpt
    {
        CryptedOld = 0
    }
}
