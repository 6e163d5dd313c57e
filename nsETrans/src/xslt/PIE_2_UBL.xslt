<?xml version="1.0" encoding="utf-8"?>
<!-- OIOXML 0.7 invoice (PIE) to UBL 2.0 invoice: ID, issue date, currency, seller and buyer names, lines and the total to be paid. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:oio="http://rep.oio.dk/ubl/xml/schemas/0p71/pie/"
	xmlns:com="http://rep.oio.dk/ubl/xml/schemas/0p71/common/"
	xmlns="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
	xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
	xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
	exclude-result-prefixes="oio com">
	<xsl:output method="xml" indent="yes" encoding="utf-8"/>
	<xsl:template match="/oio:Invoice">
		<xsl:variable name="currency" select="oio:InvoiceCurrencyCode"/>
		<Invoice>
			<cbc:ID><xsl:value-of select="com:ID"/></cbc:ID>
			<cbc:IssueDate><xsl:value-of select="com:IssueDate"/></cbc:IssueDate>
			<cbc:DocumentCurrencyCode><xsl:value-of select="$currency"/></cbc:DocumentCurrencyCode>
			<cac:AccountingSupplierParty><cac:Party><cac:PartyName><cbc:Name><xsl:value-of select="com:SellerParty/com:PartyName/com:Name"/></cbc:Name></cac:PartyName></cac:Party></cac:AccountingSupplierParty>
			<cac:AccountingCustomerParty><cac:Party><cac:PartyName><cbc:Name><xsl:value-of select="com:BuyerParty/com:PartyName/com:Name"/></cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>
			<cac:LegalMonetaryTotal><cbc:PayableAmount currencyID="{$currency}"><xsl:value-of select="com:LegalTotals/com:ToBePaidTotalAmount"/></cbc:PayableAmount></cac:LegalMonetaryTotal>
			<xsl:for-each select="com:InvoiceLine">
				<cac:InvoiceLine>
					<cbc:ID><xsl:value-of select="com:ID"/></cbc:ID>
					<cbc:InvoicedQuantity><xsl:value-of select="com:InvoicedQuantity"/></cbc:InvoicedQuantity>
					<cbc:LineExtensionAmount currencyID="{$currency}"><xsl:value-of select="com:LineExtensionAmount"/></cbc:LineExtensionAmount>
					<cac:Item><cbc:Description><xsl:value-of select="com:Item/com:Description"/></cbc:Description></cac:Item>
				</cac:InvoiceLine>
			</xsl:for-each>
		</Invoice>
	</xsl:template>
</xsl:stylesheet>
