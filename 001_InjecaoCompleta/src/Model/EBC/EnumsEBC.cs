/*
 * Defines four enums for the EBC model: pressure-control type, booster configuration, traction
 * pressure-control activation mode and pressure search type. None sets explicit values, so members
 * number 0, 1, 2… in declaration order.
 */
namespace InjecaoCompleta.Model.EBC
{
    public enum TipoControlePressao
    {
        AtrasoPonto,
        CortaIgnicao
    }

    public enum TipoConfiguracaoBooster
    {
        Desligado,
        BotaoEgs,
        Tempo,
        Rpm,
        Velocidade
    }

    public enum EbcControlePressaoTracaoModoAtivacaoOptions
    {
        Desativado,
        SomenteAposTwoStep,
        TempoTodo
    }

    public enum TipoBuscaPressao
    {
        Rampa, Degrau
    }
}
