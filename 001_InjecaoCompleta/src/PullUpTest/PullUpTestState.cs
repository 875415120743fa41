/*
 * Lists pull-up test states, each tied through EnumIcon to an image path under Resources\Imagens.
 * EnumIconTypeConverter is registered as the type's TypeConverter.
 */
using Almeto.Mvvm;
using System.ComponentModel;

namespace InjecaoCompleta.PullUpTest
{
    [TypeConverter(typeof(EnumIconTypeConverter))]
    public enum PullUpTestState
    {
        [EnumIcon("\\Resources\\Imagens\\pulluptest_blank.png")]
        Blank,

        [EnumIcon("\\Resources\\Imagens\\pulluptest_testinghigh.png")]
        TestingHigh,

        [EnumIcon("\\Resources\\Imagens\\pulluptest_testinglow.png")]
        TestingLow,

        [EnumIcon("\\Resources\\Imagens\\pulluptest_success.png")]
        Success,

        [EnumIcon("\\Resources\\Imagens\\pulluptest_errorhigh.png")]
        ErrorHigh,

        [EnumIcon("\\Resources\\Imagens\\pulluptest_errorlow.png")]
        ErrorLow,
    }
}
