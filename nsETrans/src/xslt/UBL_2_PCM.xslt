<?xml version="1.0" encoding="utf-8"?>
<!-- UBL 2.0 credit note to OIOXML 0.7 credit note (PCM): ID, issue date, currency, seller and buyer names, lines and the total to be paid. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:ubl="urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2"
	xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
	xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
	xmlns="http://rep.oio.dk/ubl/xml/schemas/0p71/pcm/"
	xmlns:com="http://rep.oio.dk/ubl/xml/schemas/0p71/common/"
	exclude-result-prefixes="ubl cac cbc">
	<xsl:output method="xml" indent="yes" encoding="utf-8"/>
	<xsl:template match="/ubl:CreditNote">
		<CreditNote>
			<com:ID><xsl:value-of select="cbc:ID"/></com:ID>
			<com:IssueDate><xsl:value-of select="cbc:IssueDate"/></com:IssueDate>
			<com:TypeCode>PCM</com:TypeCode>
			<CreditNoteCurrencyCode><xsl:value-of select="cbc:DocumentCurrencyCode"/></CreditNoteCurrencyCode>
			<com:BuyerParty><com:PartyName><com:Name><xsl:value-of select="cac:AccountingCustomerParty/cac:Party/cac:PartyName/cbc:Name"/></com:Name></com:PartyName></com:BuyerParty>
			<com:SellerParty><com:PartyName><com:Name><xsl:value-of select="cac:AccountingSupplierParty/cac:Party/cac:PartyName/cbc:Name"/></com:Name></com:PartyName></com:SellerParty>
			<xsl:for-each select="cac:CreditNoteLine">
				<com:CreditNoteLine>
					<com:ID><xsl:value-of select="cbc:ID"/></com:ID>
					<com:CreditedQuantity><xsl:value-of select="cbc:CreditedQuantity"/></com:CreditedQuantity>
					<com:LineExtensionAmount><xsl:value-of select="cbc:LineExtensionAmount"/></com:LineExtensionAmount>
					<com:Item><com:Description><xsl:value-of select="cac:Item/cbc:Description"/></com:Description></com:Item>
				</com:CreditNoteLine>
			</xsl:for-each>
			<com:LegalTotals><com:ToBePaidTotalAmount><xsl:value-of select="cac:LegalMonetaryTotal/cbc:PayableAmount"/></com:ToBePaidTotalAmount></com:LegalTotals>
		</CreditNote>
	</xsl:template>
</xsl:stylesheet>
